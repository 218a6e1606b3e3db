/*
 * WCF contract for records: create, validate, update and clone return a RecordResponse, single
 * reads return a RecordDto keyed by an ItemRequest, and filtered reads come back paged, as plain
 * lists, as public id strings or as a query string. Record history, Excel export of user logs,
 * rollup recalculation, business-rule triggering, bulk-update logging and working-day lookup share
 * the same contract.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IRecordService
    {
        [OperationContract]
        RecordResponse CreateRecord(RecordRequest request);

        [OperationContract]
        RecordResponse ValidateRecord(ValidateRecordRequest request);

        [OperationContract]
        RecordResponse UpdateRecord(UpdateRecordRequest request);
        
        [OperationContract]
        RecordDto GetRecord(ItemRequest request);

        [OperationContract]
        RecordDto GetRecordIncludeDeleted(ItemRequest request);

        [OperationContract]
        RecordDto GetRecordByUniqueField(ItemRequest request);
        
        [OperationContract]
        PagedDto<RecordDto> GetRecordsWithFilter(FilteredRequest request);

        [OperationContract]
        PagedDto<RecordDto> GetRecordsWithFilterQuery(QueryBuilderRequest request);
        
        [OperationContract]
        RecordResponse CloneRecord(CloneRecordRequest request);

        [OperationContract]
        bool DeleteRecord(DeleteRequest request);

        [OperationContract]
        bool IsRecordDeletable(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusRecord(ChangeStatusRequest request);

        /// <summary>
        /// Declared dynamic, so the result crosses the service boundary as object and callers must
        /// inspect its runtime type.
        /// </summary>
        [OperationContract]
        dynamic GetFormulaResult(FormulaCalculationRequest request);

        [OperationContract]
        ExportRecordsResponse ExportRecords(ExportRecordsRequest request);

        [OperationContract]
        RecordHistoryResponse GetRecordLogs(RecordHistoryRequest request);

        [OperationContract]
        RecordHistoryResponse GetRecordLogsForUsers(RecordHistorySearchRequest request);

        [OperationContract]
        IList<RecordDto> GetLookupRecordsWithFieldValue(ItemRequest request);

        [OperationContract]
        IList<RecordDto> GetFilterRecords(FilteredRequest request);
        
        [OperationContract]
        IList<string> GetRecordsPublicIdsWithFilter(FilteredRequest request);

        [OperationContract]
        bool CalculateAndUpdateRollupFieldValue(CalculateUpdateValueRequest request);

        /// <summary>
        /// Takes the same RecordHistorySearchRequest as GetRecordLogsForUsers and returns the file
        /// as raw bytes.
        /// </summary>
        [OperationContract]
        byte[] GetRecordLogsForUsersExcel(RecordHistorySearchRequest request);

        /// <summary>
        /// The return type is written out in full so it binds to the Zalbeno.Common.Models type
        /// whatever the other imported namespaces hold.
        /// </summary>
        [OperationContract]
        Zalbeno.Common.Models.UserTriggerResponse BusinessRuleTrigger(UserTriggerRequest request);

        [OperationContract]
        bool InsertBulkUpdateLog(BulkUpdateLogRequest request);

        [OperationContract]
        List<HolidayDto> GetWorkingDays(WorkingDaysRequest request);

        /// <summary>
        /// Takes the same QueryBuilderRequest as GetRecordsWithFilterQuery but returns a string
        /// instead of a paged result.
        /// </summary>
        [OperationContract]
        string GetRecordsWithFilterQueryString(QueryBuilderRequest request);
    }
}
