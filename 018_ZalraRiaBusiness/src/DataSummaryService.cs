using System;
using System.Collections.Generic;
using System.Linq;
using Zalbeno.Common.Models;
using zalraria.business.contract;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business
{
    public class DataSummaryService : IDataSummaryService
    {
        private readonly ZalraRiaDbContext _context;

        public DataSummaryService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        #region Not used by the API
        public PagedKeyValue GetAllOperatorsByFieldType(DataSummaryOperatorRequest request) => throw new NotImplementedException();
        public IEnumerable<KeyValue> GetAllFieldTypes(DataSummaryActionRequest request) => throw new NotImplementedException();
        public KeyValue GetOperator(ItemActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetOrganizationalUnitItems(OrganizationalUnitItemRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetCustomObjects(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFieldFormulas(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFieldFormulasByType(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetViewFilterFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetAggregateFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetTableFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetTableFieldFormulas(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFilterableFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFieldsByType(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFieldsByTypes(GetFieldsByMultipleTypeRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetLookupFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public KeyValue GetLookupObject(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetViewFilterViewableFields(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetKanbanViewableFields(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetCalendarViewableFields(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetMapViewableFields(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetFieldItems(DataSummaryRequest request) => throw new NotImplementedException();
        public IEnumerable<KeyValue> GetAllFieldItems(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetAllFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetAllFormulizeFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetAllFieldsExceptTable(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetDependencyControllingFields(DependecyFieldSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetDependencyDependentFields(DependecyFieldSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetDependencyItems(DependecyFieldSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetPredefineds(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetPredefinedDependencyItems(DependecyFieldSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetPredefinedItems(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetViewFilters(DataSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetViewFilterFieldFormulas(DataSummaryActionRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetSystemViewFilters(DataSummaryRequest request) => throw new NotImplementedException();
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
        public PagedKeyValue GetLookupFieldValues(LookupSummaryRequest request) => throw new NotImplementedException();
        public KeyValue GetLookupFieldValue(LookupSummaryRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetParentLookupFields(DataSummaryActionRequest request) => throw new NotImplementedException();
        #endregion
    }
}
