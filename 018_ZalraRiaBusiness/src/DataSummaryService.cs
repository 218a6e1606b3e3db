/*
 * Serves paged key/value lists for pickers: users, user groups and permission groups of a company,
 * dropdown and predefined list items, custom objects, fields, view filters, and the records a
 * lookup field can point to. Each public method builds (PublicId, text) pairs from the database
 * context and hands them to Page, which filters by a text query, sorts by text and cuts one page.
 * Field lists share FieldsOf and ViewFilterFieldsOf, user-group filters walk the group tree in
 * memory through GroupTree, and lookup values rely on RecordService and ViewFilterService built
 * over the same context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalbeno.Common.Models;
using zalraria.business.contract;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using zalraria.business.Entities;

namespace zalraria.business
{
    public class DataSummaryService : IDataSummaryService
    {
        private readonly ZalraRiaDbContext _context;

        public DataSummaryService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        // Users, user groups or permission groups (by name, "|"-separated ParentPublicId narrowing them to the given units
        // of the filter type; user groups reach down, or also up, their tree as Depth says).
        public PagedKeyValue GetOrganizationalUnitItems(OrganizationalUnitItemRequest request)
        {
            // The company id is cast to int to match the int CompanyId columns of the entities.
            var companyId = (int)request.CurrentCompanyId;
            // With no unit given, users are listed; with no filter type, the ids in ParentPublicId
            // filter the listed unit itself.
            var unit = request.OrganizationalUnit ?? OrganizationalUnits.User;
            var filterType = request.OrganizationalUnitFilterType ?? unit;
            // Both '|' and ',' split the ids and empty pieces are dropped, so "a|b,,c" gives a, b
            // and c, and a null ParentPublicId gives no ids at all.
            var filterIds = (request.ParentPublicId ?? "").Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // All of the company's groups, inactive ones included, are loaded once so the tree
            // walk and the user-group listing below run in memory.
            var groups = _context.UserGroups.Where(x => x.CompanyId == companyId).ToList();
            // Null means no group constraint; it is set only when the filter type is user group
            // and ids were given. If none of those ids match a group, the list is empty, so no
            // user or group passes. The selected groups themselves count unless user groups are
            // being listed, where IsIncludeItSelf decides.
            var groupIds = filterType == OrganizationalUnits.UserGroup && filterIds.Any()
                ? GroupTree(groups, groups.Where(x => filterIds.Contains(x.PublicId)).ToList(), request.Depth, request.IsIncludeItSelf || unit != OrganizationalUnits.UserGroup)
                : null;

            IEnumerable<KeyValue> items;
            if (unit == OrganizationalUnits.User)
            {
                // Only active users of the company; the filters below stack, each narrowing the
                // same query.
                var users = _context.Users.Where(x => x.CompanyId == companyId && x.IsActive);
                if (filterIds.Any() && filterType == OrganizationalUnits.User)
                    users = users.Where(x => filterIds.Contains(x.PublicId));
                // A user passes when any of their group links points at one of the collected group
                // ids.
                if (groupIds != null)
                    users = users.Where(x => _context.UserUserGroups.Any(l => l.UserId == x.Id && groupIds.Contains(l.UserGroupId)));
                // Permission groups are matched by PublicId through the user's links, so a user in
                // any of the named permission groups passes.
                if (filterIds.Any() && filterType == OrganizationalUnits.PermissionGroup)
                    users = users.Where(x => _context.UserPermissionGroups.Any(l => l.UserId == x.Id &&
                        _context.PermissionGroups.Any(g => g.Id == l.PermissionGroupId && filterIds.Contains(g.PublicId))));
                // The query runs before the names are joined; a null part joins as empty text, so
                // FirstName "Ann" with a null LastName gives "Ann ".
                items = users.ToList().Select(x => new KeyValue(x.PublicId, x.FirstName + " " + x.LastName));
            }
            else if (unit == OrganizationalUnits.PermissionGroup)
            {
                // For permission groups only a permission-group filter applies; user or user-group
                // ids leave the list of active groups unfiltered.
                var permissionGroups = _context.PermissionGroups.Where(x => x.CompanyId == companyId && x.IsActive);
                if (filterIds.Any() && filterType == OrganizationalUnits.PermissionGroup)
                    permissionGroups = permissionGroups.Where(x => filterIds.Contains(x.PublicId));
                items = permissionGroups.ToList().Select(x => new KeyValue(x.PublicId, x.Name));
            }
            else
            {
                // Groups come from the list loaded above: the active ones, and when a group filter
                // was built, only those it collected.
                items = groups.Where(x => x.IsActive && (groupIds == null || groupIds.Contains(x.Id))).Select(x => new KeyValue(x.PublicId, x.Name));
            }

            return Page(items, request.Value, request.PageNumber, request.PageSize);
        }

        /// <summary>
        /// Collects the ids of the groups tied to each selected group. It adds the group itself if
        /// isIncludeItSelf, nothing more for ItSelf, direct children for Children, and all
        /// descendants for any other depth, with the parent chain added as well for Descendants.
        /// For A(1) ← B(2) ← C(3), selecting B with itself included gives [2, 3] for Children and
        /// [2, 3, 1] for Descendants.
        /// </summary>
        private static List<long> GroupTree(List<UserGroup> groups, List<UserGroup> selected, OrganizationalUnitQueryDepths depth, bool isIncludeItSelf)
        {
            var result = new List<long>();
            foreach (var group in selected)
            {
                if (isIncludeItSelf) result.Add(group.Id);
                if (depth == OrganizationalUnitQueryDepths.ItSelf) continue;

                var level = new List<long> { group.Id };
                // Each pass replaces level with the children of the current level and adds them,
                // ending when a level has no children; it relies on the parent links having no
                // cycle.
                while (level.Any())
                {
                    level = groups.Where(x => x.ParentId.HasValue && level.Contains(x.ParentId.Value)).Select(x => x.Id).ToList();
                    result.AddRange(level);
                    if (depth == OrganizationalUnitQueryDepths.Children) break;
                }

                // Climbs ParentId links up to the root; First expects every parent id to name one
                // of the company's loaded groups.
                for (var parent = group.ParentId; depth == OrganizationalUnitQueryDepths.Descendants && parent.HasValue;
                     parent = groups.First(x => x.Id == parent.Value).ParentId)
                    result.Add(parent.Value);
            }

            // Distinct drops ids reached from more than one selected group.
            return result.Distinct().ToList();
        }

        // Items whose text holds the query, by text; the page number counts from 0, a page size of 0 gives all items.
        internal static PagedKeyValue Page(IEnumerable<KeyValue> items, string query, int pageNumber, int pageSize)
        {
            // Items with null text count as empty, so they pass only a blank query, and matching
            // ignores case under the current culture. OrderBy is stable, so items with equal text
            // keep the order the caller gave them.
            var list = items.Where(x => string.IsNullOrWhiteSpace(query) || (x.Value ?? "").IndexOf(query, StringComparison.CurrentCultureIgnoreCase) >= 0)
                .OrderBy(x => x.Value).ToList();
            // The total is counted after the query filter and before paging, and any page size of
            // zero or less returns the whole list. With 25 matches, page size 10 and page number
            // 2, Skip(20) leaves 5 items; a page past the end is empty.
            return new PagedKeyValue(pageNumber, pageSize, list.Count, pageSize > 0 ? list.Skip(pageNumber * pageSize).Take(pageSize).ToList() : list);
        }

        public PagedKeyValue GetFieldItems(DataSummaryRequest request)
        {
            // The field is matched by PublicId alone; sorting by Order here only decides ties,
            // since Page re-sorts by name.
            var items = _context.FieldItems.Where(x => _context.Fields.Any(f => f.Id == x.FieldId && f.PublicId == request.PublicId))
                .OrderBy(x => x.Order).ToList();
            return Page(items.Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetPredefinedItems(DataSummaryActionRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            // Items belong to the predefined list with this PublicId inside the current company.
            var items = _context.PredefinedItems.Where(x => _context.Predefineds.Any(p => p.Id == x.PredefinedId && p.PublicId == request.PublicId && p.CompanyId == companyId))
                .OrderBy(x => x.Order).ToList();
            return Page(items.Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        // The records of the lookup field's object (PublicId = the field) its view filter lets through: PublicId, display value.
        public PagedKeyValue GetLookupFieldValues(LookupSummaryRequest request)
        {
            var field = _context.Fields.FirstOrDefault(x => x.PublicId == request.PublicId);
            // A missing field, or a field without a lookup object, gives an empty page.
            if (field?.LookupObjectId == null) return new PagedKeyValue();

            var recordService = new RecordService(_context);
            var display = recordService.DisplayField(field.LookupObjectId.Value);
            var fields = recordService.Fields(field.LookupObjectId.Value);
            // Every record of the looked-up object, inactive ones included, is loaded and mapped
            // to DTOs before the view filter is applied to that list.
            var records = _context.Records.Where(x => x.CustomObjectId == field.LookupObjectId.Value).ToList().Select(x => recordService.ToDto(x, fields)).ToList();
            var filter = new ViewFilterService(_context).Find(request.CurrentCompanyId, request.ViewFilterPublicId);
            // The filter is applied only when it exists and belongs to the lookup object;
            // otherwise all records are listed.
            if (filter != null && filter.CustomObjectId == field.LookupObjectId.Value) records = recordService.Filter(records, filter, fields);
            // Each record's text is its value in the display field, so the query and the sort work
            // on that text.
            return Page(records.Select(x => new KeyValue(x.PublicId, recordService.DisplayValue(x.Id, display))), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetCustomObjects(DataSummaryActionRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            var objects = _context.CustomObjects.Where(x => x.CompanyId == companyId && x.IsActive).ToList();
            return Page(objects.Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        // The fields of an object (PublicId) without table columns, or the columns of one of its tables (ParentPublicId),
        // or those of one type (Value, a FieldTypes name); as (PublicId, name) or (PublicId, formula name).
        private List<Field> FieldsOf(DataSummaryActionRequest request, bool isTable, bool isByType)
        {
            var companyId = (int)request.CurrentCompanyId;
            // Active fields of the object with this PublicId, checked to belong to the current
            // company.
            var fields = _context.Fields.Where(x => x.IsActive && _context.CustomObjects.Any(o => o.Id == x.CustomObjectId && o.PublicId == request.PublicId && o.CompanyId == companyId)).ToList();
            var table = isTable ? fields.FirstOrDefault(x => x.PublicId == request.ParentPublicId) : null;
            // Without a table, table is null and only fields with no TableId remain, that is, the
            // object's own fields rather than table columns. With isTable, a ParentPublicId that
            // names none of those fields also leaves table null and so gives the object's own
            // fields instead of columns.
            fields = fields.Where(x => x.TableId == table?.Id).ToList();
            FieldTypes type;
            // Enum.TryParse takes a case-sensitive FieldTypes name or a number, so "3" matches
            // FieldTypeId 3; a null or unparsable Value gives an empty list rather than all
            // fields.
            if (isByType) fields = Enum.TryParse(request.Value, out type) ? fields.Where(x => x.FieldTypeId == (int)type).ToList() : new List<Field>();
            return fields;
        }

        public PagedKeyValue GetFields(DataSummaryActionRequest request)
        {
            return Page(FieldsOf(request, false, false).Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetFieldFormulas(DataSummaryActionRequest request)
        {
            // Same fields as GetFields, but the text is the formula name, so the query and the
            // sort use formula names.
            return Page(FieldsOf(request, false, false).Select(x => new KeyValue(x.PublicId, x.FormulaName)), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetFieldsByType(DataSummaryActionRequest request)
        {
            return Page(FieldsOf(request, false, true).Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetFieldFormulasByType(DataSummaryActionRequest request)
        {
            return Page(FieldsOf(request, false, true).Select(x => new KeyValue(x.PublicId, x.FormulaName)), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetTableFields(DataSummaryActionRequest request)
        {
            return Page(FieldsOf(request, true, false).Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetTableFieldFormulas(DataSummaryActionRequest request)
        {
            return Page(FieldsOf(request, true, false).Select(x => new KeyValue(x.PublicId, x.FormulaName)), request.Query, request.PageNumber, request.PageSize);
        }

        // The visible fields of a view filter (PublicId) of an object (ParentPublicId).
        private List<Field> ViewFilterFieldsOf(DataSummaryActionRequest request)
        {
            var filter = new ViewFilterService(_context).Find(request.CurrentCompanyId, request.PublicId);
            // An unknown filter, or one that belongs to an object other than the ParentPublicId
            // one, gives an empty list.
            if (filter == null || !_context.CustomObjects.Any(x => x.Id == filter.CustomObjectId && x.PublicId == request.ParentPublicId)) return new List<Field>();

            // Every field linked to the filter through ViewFilterFields is returned, whatever its
            // IsActive flag.
            return _context.Fields.Where(x => _context.ViewFilterFields.Any(v => v.ViewFilterId == filter.Id && v.FieldId == x.Id)).ToList();
        }

        public PagedKeyValue GetViewFilterFields(DataSummaryActionRequest request)
        {
            return Page(ViewFilterFieldsOf(request).Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetViewFilterFieldFormulas(DataSummaryActionRequest request)
        {
            return Page(ViewFilterFieldsOf(request).Select(x => new KeyValue(x.PublicId, x.FormulaName)), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetViewFilters(DataSummaryRequest request)
        {
            // Active filters of the object that are neither ad hoc nor system filters.
            var filters = _context.ViewFilters.Where(x => x.CustomObjectId == request.CustomObjectId && x.IsActive && !x.IsAdHoc && !x.IsSystemFilter).ToList();
            return Page(filters.Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        public PagedKeyValue GetSystemViewFilters(DataSummaryRequest request)
        {
            // Only active system filters; unlike GetViewFilters, ad hoc ones are not excluded.
            var filters = _context.ViewFilters.Where(x => x.CustomObjectId == request.CustomObjectId && x.IsActive && x.IsSystemFilter).ToList();
            return Page(filters.Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        // The items of a dependent dropdown field (ParentPublicId) that go with the chosen item of its controlling field.
        public PagedKeyValue GetDependencyItems(DependecyFieldSummaryRequest request)
        {
            // Items qualify when their ControllingItemPublicId equals the chosen controlling item
            // and their field belongs to the given object id.
            var items = _context.FieldItems.Where(x => x.ControllingItemPublicId == request.ControllingPublicId &&
                _context.Fields.Any(f => f.Id == x.FieldId && f.PublicId == request.ParentPublicId && f.CustomObjectId == request.CustomObjectId)).ToList();
            return Page(items.Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        // The items of a predefined list (ParentPublicId) that go with the chosen controlling item (PublicId).
        public PagedKeyValue GetPredefinedDependencyItems(DependecyFieldSummaryRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            // Here PublicId carries the controlling item and ParentPublicId the predefined list,
            // scoped to the current company.
            var items = _context.PredefinedItems.Where(x => x.ControllingItemPublicId == request.PublicId &&
                _context.Predefineds.Any(p => p.Id == x.PredefinedId && p.PublicId == request.ParentPublicId && p.CompanyId == companyId)).ToList();
            // No Order sort is applied; Page orders these by name.
            return Page(items.Select(x => new KeyValue(x.PublicId, x.Name)), request.Query, request.PageNumber, request.PageSize);
        }

        #region Not used by the API
        public PagedKeyValue GetAllOperatorsByFieldType(DataSummaryOperatorRequest request) => throw new NotImplementedException();
        public IEnumerable<KeyValue> GetAllFieldTypes(DataSummaryActionRequest request) => throw new NotImplementedException();
        public KeyValue GetOperator(ItemActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetAggregateFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFilterableFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFieldsByTypes(GetFieldsByMultipleTypeRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetLookupFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public KeyValue GetLookupObject(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetViewFilterViewableFields(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetKanbanViewableFields(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetCalendarViewableFields(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetMapViewableFields(DataSummaryRequest request) => throw new NotImplementedException();
        public IEnumerable<KeyValue> GetAllFieldItems(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetAllFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetAllFormulizeFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetAllFieldsExceptTable(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetDependencyControllingFields(DependecyFieldSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetDependencyDependentFields(DependecyFieldSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetPredefineds(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetDashboards(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetKanbanViewsByCustomObjectId(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetCalendarViewsByCustomObjectId(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetPageLayoutsByCustomObjectId(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetMapViewsByCustomObjectId(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetMessageTemplate(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetNotifierSettings(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFormTemplatesByCustomObjectId(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetLookupObjects(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetParentCustomObjects(DataSummaryActionRequest request) => throw new NotImplementedException();
        public IEnumerable<KeyValue> GetLookupDetailInfo(LookupSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetLookupFieldValuesForDetailSearch(LookupDetailSearchSummaryRequest request) => throw new NotImplementedException();
        public KeyValue GetLookupFieldValue(LookupSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetParentLookupFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        #endregion
    }
}
