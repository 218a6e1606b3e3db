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
    public class RecordService : IRecordService
    {
        private readonly ZalraRiaDbContext _context;

        public RecordService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        #region Not used by the API
        public RecordResponse CreateRecord(RecordRequest request) => throw new NotImplementedException();
        public RecordResponse ValidateRecord(ValidateRecordRequest request) => throw new NotImplementedException();
        public RecordResponse UpdateRecord(UpdateRecordRequest request) => throw new NotImplementedException();
        public RecordDto GetRecord(ItemRequest request) => throw new NotImplementedException();
        public RecordDto GetRecordIncludeDeleted(ItemRequest request) => throw new NotImplementedException();
        public RecordDto GetRecordByUniqueField(ItemRequest request) => throw new NotImplementedException();
        public PagedDto<RecordDto> GetRecordsWithFilter(FilteredRequest request) => throw new NotImplementedException();
        public PagedDto<RecordDto> GetRecordsWithFilterQuery(QueryBuilderRequest request) => throw new NotImplementedException();
        public RecordResponse CloneRecord(CloneRecordRequest request) => throw new NotImplementedException();
        public bool DeleteRecord(DeleteRequest request) => throw new NotImplementedException();
        public bool IsRecordDeletable(ItemActionRequest request) => throw new NotImplementedException();
        public bool ChangeStatusRecord(ChangeStatusRequest request) => throw new NotImplementedException();
        public dynamic GetFormulaResult(FormulaCalculationRequest request) => throw new NotImplementedException();
        public ExportRecordsResponse ExportRecords(ExportRecordsRequest request) => throw new NotImplementedException();
        public RecordHistoryResponse GetRecordLogs(RecordHistoryRequest request) => throw new NotImplementedException();
        public RecordHistoryResponse GetRecordLogsForUsers(RecordHistorySearchRequest request) => throw new NotImplementedException();
        public IList<RecordDto> GetLookupRecordsWithFieldValue(ItemRequest request) => throw new NotImplementedException();
        public IList<RecordDto> GetFilterRecords(FilteredRequest request) => throw new NotImplementedException();
        public IList<string> GetRecordsPublicIdsWithFilter(FilteredRequest request) => throw new NotImplementedException();
        public bool CalculateAndUpdateRollupFieldValue(CalculateUpdateValueRequest request) => throw new NotImplementedException();
        public byte[] GetRecordLogsForUsersExcel(RecordHistorySearchRequest request) => throw new NotImplementedException();
        public Zalbeno.Common.Models.UserTriggerResponse BusinessRuleTrigger(UserTriggerRequest request) => throw new NotImplementedException();
        public bool InsertBulkUpdateLog(BulkUpdateLogRequest request) => throw new NotImplementedException();
        public List<HolidayDto> GetWorkingDays(WorkingDaysRequest request) => throw new NotImplementedException();
        public string GetRecordsWithFilterQueryString(QueryBuilderRequest request) => throw new NotImplementedException();
        #endregion
    }
}
