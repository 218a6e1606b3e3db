/*
 * Reads one record's rows of a table field. The table field and the record are each looked up by
 * object id and public id. The table's active column fields then give the headers, and the
 * record's values for those columns are grouped by row number into rows. Only reads are made on
 * the database context, and nothing is saved.
 */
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

        // The rows of a record's table field: headers are the columns (PublicId, name), each row the column values.
        public CustomTableResponse GetTable(CustomTableRequest request)
        {
            // Both lookups are scoped to the same object id, so a table public id from one object
            // cannot be paired with a record of another.
            var table = _context.Fields.FirstOrDefault(x => x.CustomObjectId == request.CustomObjectId && x.PublicId == request.PublicId);
            var record = _context.Records.FirstOrDefault(x => x.CustomObjectId == request.CustomObjectId && x.PublicId == request.RecordPublicId);
            // A missing table field or record gives null rather than an empty response.
            if (table == null || record == null) return null;

            // Inactive columns are left out here, and since the values below are filtered by these
            // ids, their values never reach the rows either.
            var columns = _context.Fields.Where(x => x.TableId == table.Id && x.IsActive).ToList();
            var columnIds = columns.Select(x => x.Id).ToList();
            var values = _context.RecordValues.Where(x => x.RecordId == record.Id && columnIds.Contains(x.FieldId)).ToList();

            var response = new CustomTableResponse { PublicId = table.PublicId, Name = table.Name, FormulaName = table.FormulaName };
            response.Headers.AddRange(columns.Select(x => new KeyValue(x.PublicId, x.Name)));
            // Rows come out in ascending row number: values numbered 2, 1, 2 give row 1, then row
            // 2 with two cells, and values with no row number sort first as a row of their own. A
            // row holds only the cells that have a stored value, in value order rather than header
            // order, and First always finds the column because every value was chosen by a column
            // id.
            foreach (var row in values.GroupBy(x => x.RowNumber).OrderBy(x => x.Key))
                response.Rows.Add(new TableFormData { RowRecord = row.Select(x => new KeyValue(columns.First(c => c.Id == x.FieldId).PublicId, x.Value)).ToList() });
            return response;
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
        #endregion
    }
}
