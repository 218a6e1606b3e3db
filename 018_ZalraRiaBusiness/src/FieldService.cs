/*
 * Reads an object's field definitions for one company, turns them into DTOs, and writes a single
 * field value into a record through RecordService. Each lookup is scoped to the caller's company:
 * the field's object must be a CustomObjects row whose CompanyId equals the request's company id.
 * FieldsOf adds the active-field condition for lookups made by object, while GetField matches by
 * public id alone. ToDtos is the shared conversion, also called by ViewFilterService for a
 * filter's visible fields; it resolves the public ids of the fields' own objects and lookup
 * objects in one query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalbeno.Common.Models;
using zalraria.business.contract;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using zalraria.business.Entities;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business
{
    public class FieldService : IFieldService
    {
        /// <summary>
        /// Handed in by the caller and passed on to the RecordService created in UpdateFieldValue,
        /// so reads and the save go through the same context.
        /// </summary>
        private readonly ZalraRiaDbContext _context;

        public FieldService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        public FieldDto GetField(ItemActionRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            // Inactive fields are not excluded here, unlike FieldsOf, so a deactivated field is
            // still returned with IsActive false; a field of another company gives null.
            var field = _context.Fields.FirstOrDefault(x => x.PublicId == request.PublicId &&
                _context.CustomObjects.Any(o => o.Id == x.CustomObjectId && o.CompanyId == companyId));
            // ToDtos returns exactly one DTO per field given, so Single on a one-item list always
            // succeeds.
            return field == null ? null : ToDtos(_context, new List<Field> { field }).Single();
        }

        // The object's own fields, without the columns of its table fields.
        public IEnumerable<FieldDto> GetFields(ItemActionRequest request)
        {
            // FieldsOf returns a query, so the TableId filter also runs in the database; ToList
            // materializes it before ToDtos makes its second query.
            return ToDtos(_context, FieldsOf(request.CurrentCompanyId, request.Id).Where(x => x.TableId == null).ToList());
        }

        public IEnumerable<FieldDto> GetAllFields(ItemActionRequest request)
        {
            // The same query as GetFields without the TableId filter, so table columns are
            // included and their DTOs carry IsTableField true and their TableId.
            return ToDtos(_context, FieldsOf(request.CurrentCompanyId, request.Id).ToList());
        }

        // The field's own value: its default value (for a file field, the file's address).
        public FieldValueDto GetFieldValue(ItemRequest request)
        {
            // Only active fields of the requested object within the caller's company are found; an
            // unknown or inactive public id gives null rather than an error.
            var field = FieldsOf(request.CurrentCompanyId, request.CustomObjectId).FirstOrDefault(x => x.PublicId == request.PublicId);
            if (field == null) return null;

            // The value comes from the field definition, not from any record, and DecimalPlaces
            // and IsThousandSeparator go with it so the caller can format it.
            return new FieldValueDto
            {
                FieldPublicId = field.PublicId,
                FieldFormulaName = field.FormulaName,
                FieldTypeId = field.FieldTypeId,
                Value = field.DefaultValue,
                DecimalPlaces = field.DecimalPlaces,
                IsThousandSeparator = field.IsThousandSeparator
            };
        }

        public bool UpdateFieldValue(UpdateValueRequest request)
        {
            var field = FieldsOf(request.CurrentCompanyId, request.CustomObjectId).FirstOrDefault(x => x.PublicId == request.PublicId);
            var record = _context.Records.FirstOrDefault(x => x.CustomObjectId == request.CustomObjectId && x.PublicId == request.RecordPublicId);
            // Both the field and the record must exist in the requested object; if either is
            // missing, false is returned and nothing is saved.
            if (field == null || record == null) return false;

            // The value is passed as a one-entry map keyed by the field's numeric id, with an
            // empty table-data map, so only this field's value and no table rows are handed to
            // Save.
            var response = new RecordService(_context).Save(record, new Dictionary<long, object> { { field.Id, request.Value } },
                new Dictionary<long, List<TableFormData>>(), request.CurrentUserId, request.CurrentCulture);
            // Only the save response's IsOk flag reaches the caller.
            return response.IsOk;
        }

        /// <summary>
        /// Builds a composable query and does not run it: callers add their own filters and decide
        /// when it executes.
        /// </summary>
        private IQueryable<Field> FieldsOf(long companyId, long customObjectId)
        {
            var id = (int)companyId;
            return _context.Fields.Where(x => x.CustomObjectId == customObjectId && x.IsActive &&
                _context.CustomObjects.Any(o => o.Id == x.CustomObjectId && o.CompanyId == id));
        }

        // FieldType holds the name FieldTypes gives the type id, as the API compares it with FieldTypes members' names.
        internal static List<FieldDto> ToDtos(ZalraRiaDbContext context, List<Field> fields)
        {
            // Gathers each field's own object id plus any lookup object ids, without duplicates,
            // so one query fetches every public id needed. For example, two fields of object 5
            // that both look up object 7 give [5, 7].
            var objectIds = fields.Select(x => x.CustomObjectId).Concat(fields.Where(x => x.LookupObjectId.HasValue).Select(x => x.LookupObjectId.Value)).Distinct().ToList();
            // The indexing below expects every referenced object id to be present in this map; a
            // missing one throws KeyNotFoundException. An empty field list queries with an empty
            // id list and yields an empty result.
            var objects = context.CustomObjects.Where(x => objectIds.Contains(x.Id)).ToDictionary(x => x.Id, x => x.PublicId);
            return fields.Select(x => new FieldDto
            {
                Id = x.Id,
                PublicId = x.PublicId,
                Name = x.Name,
                IsActive = x.IsActive,
                FieldType = ((FieldTypes)x.FieldTypeId).ToString(),
                FieldTypeId = x.FieldTypeId,
                FormulaName = x.FormulaName,
                IsTableField = x.TableId.HasValue,
                TableId = x.TableId ?? 0,
                CustomObjectPublicId = objects[x.CustomObjectId],
                LookupObjectPublicId = x.LookupObjectId.HasValue ? objects[x.LookupObjectId.Value] : null,
                ViewFilterPublicId = x.ViewFilterPublicId,
                PredefinedPublicId = x.PredefinedPublicId
            }).ToList();
        }

        #region Not used by the API
        public bool CreateField(FieldRequest request) => throw new NotImplementedException();
        public bool UpdateField(FieldRequest request) => throw new NotImplementedException();
        public IEnumerable<FieldDto> GetActiveFields(ItemActionRequest request) => throw new NotImplementedException();
        public FieldWithOperatorDto GetFieldWithOperator(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<FieldDto> GetRollupFieldsByLookupObjectId(ItemActionRequest request) => throw new NotImplementedException();
        public bool DeleteField(ItemActionRequest request) => throw new NotImplementedException();
        public bool ChangeStatusField(ChangeStatusFieldRequest request) => throw new NotImplementedException();
        public bool ChangeOrderField(ChangeFieldOrderRequest request) => throw new NotImplementedException();
        public bool ChangeOrderFieldItems(ChangeFieldOrderRequest request) => throw new NotImplementedException();
        public bool IsFieldNameExists(ItemActionRequest request) => throw new NotImplementedException();
        public bool IsFieldFormulaNameExists(ItemActionRequest request) => throw new NotImplementedException();
        public bool IsFieldDeletable(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<FieldItemDto> GetFieldItems(ItemActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetPredefinedControlingItems(FieldWizardRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetLookupControlingItems(FieldWizardRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetOrganizationalUnitControlingItems(FieldWizardRequest request) => throw new NotImplementedException();
        public bool IsFieldValueUnique(FieldUniqueValueRequest request) => throw new NotImplementedException();
        public DetailSearchCriteriaResponse GetDetailSearchCriterias(ItemRequest request) => throw new NotImplementedException();
        public DetailSearchCriteriaResponse GetDetailSearchCriteriasForEdit(DetailSearchCriteriaRequest request) => throw new NotImplementedException();
        public bool SaveDetailSearchCriterias(DetailSearchCriteriaRequest request) => throw new NotImplementedException();
        public bool ChangeStatusDetailSearch(ChangeStatusFieldRequest request) => throw new NotImplementedException();
        #endregion
    }
}
