/*
 * Defines the service contract for calendar views. Create and update take a CalendarViewRequest
 * and report the result as a bool. Reads return one view, a page, or all views for a custom
 * object. Delete, status change and name check take item or status requests.
 */
using System.Collections.Generic;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using System.ServiceModel;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface ICalendarViewService
    {
        [OperationContract]
        bool CreateCalendarView(CalendarViewRequest request);

        [OperationContract]
        bool UpdateCalendarView(CalendarViewRequest request);

        [OperationContract]
        CalendarViewDto GetCalendarView(ItemActionRequest request);

        [OperationContract]
        PagedDto<CalendarViewDto> GetCalendarViews(PagedActionRequest request);

        /// <summary>
        /// Returns a plain sequence, unlike GetCalendarViews, which wraps its results in a PagedDto
        /// page.
        /// </summary>
        [OperationContract]
        IEnumerable<CalendarViewDto> GetCalendarViewsByCustomObjectId(ItemActionRequest request);

        [OperationContract]
        bool DeleteCalendarView(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusCalendarView(ChangeStatusActionRequest request);

        [OperationContract]
        bool IsNameExists(ItemActionRequest request);
    }
}
