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
    public class FieldService : IFieldService
    {
        private readonly ZalraRiaDbContext _context;

        public FieldService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        #region Not used by the API
        public bool CreateField(FieldRequest request) => throw new NotImplementedException();
        public bool UpdateField(FieldRequest request) => throw new NotImplementedException();
        public IEnumerable<FieldDto> GetFields(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<FieldDto> GetAllFields(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<FieldDto> GetActiveFields(ItemActionRequest request) => throw new NotImplementedException();
        public FieldDto GetField(ItemActionRequest request) => throw new NotImplementedException();
        public FieldWithOperatorDto GetFieldWithOperator(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<FieldDto> GetRollupFieldsByLookupObjectId(ItemActionRequest request) => throw new NotImplementedException();
        public FieldValueDto GetFieldValue(ItemRequest request) => throw new NotImplementedException();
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
        public bool UpdateFieldValue(UpdateValueRequest request) => throw new NotImplementedException();
        public DetailSearchCriteriaResponse GetDetailSearchCriterias(ItemRequest request) => throw new NotImplementedException();
        public DetailSearchCriteriaResponse GetDetailSearchCriteriasForEdit(DetailSearchCriteriaRequest request) => throw new NotImplementedException();
        public bool SaveDetailSearchCriterias(DetailSearchCriteriaRequest request) => throw new NotImplementedException();
        public bool ChangeStatusDetailSearch(ChangeStatusFieldRequest request) => throw new NotImplementedException();
        #endregion
    }
}
