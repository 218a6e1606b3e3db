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
    public class CustomTableService : ICustomTableService
    {
        private readonly ZalraRiaDbContext _context;

        public CustomTableService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        #region Not used by the API
        public bool CreateCustomTableField(TableFieldRequest request) => throw new NotImplementedException();
        public bool UpdateCustomTableField(TableFieldRequest request) => throw new NotImplementedException();
        public IEnumerable<FieldDto> GetCustomTableFields(ItemRequest request) => throw new NotImplementedException();
        public IEnumerable<TableValueDto> GetCustomTableValues(ItemRequest request) => throw new NotImplementedException();
        public bool DeleteCustomTableField(ItemActionRequest request) => throw new NotImplementedException();
        public bool ChangeStatusCustomTableField(ChangeStatusFieldRequest request) => throw new NotImplementedException();
        public bool ChangeCustomTableFieldOrder(ChangeOrderRequest request) => throw new NotImplementedException();
        public bool ChangeOrderTableField(ChangeFieldOrderRequest request) => throw new NotImplementedException();
        public bool ChangeOrderTableFieldItems(ChangeFieldOrderRequest request) => throw new NotImplementedException();
        public bool IsCustomTableFieldNameExists(ItemActionRequest request) => throw new NotImplementedException();
        public bool IsCustomTableFieldFormulaNameExists(ItemActionRequest request) => throw new NotImplementedException();
        public bool IsCustomTableFieldDeletable(ItemActionRequest request) => throw new NotImplementedException();
        public bool IsTableValueUnique(FieldUniqueValueRequest request) => throw new NotImplementedException();
        public CustomTableResponse GetTable(CustomTableRequest request) => throw new NotImplementedException();
        #endregion
    }
}
