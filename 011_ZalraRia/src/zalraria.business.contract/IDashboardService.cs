/*
 * Declares the WCF contract for dashboards, in which every operation returns the same
 * DashboardResponse, whether it creates, updates, reads, lists, deletes, toggles status or
 * reorders.
 */
using System.ServiceModel;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IDashboardService
    {
        [OperationContract]
        DashboardResponse CreateDashboard(DashboardRequest request);

        [OperationContract]
        DashboardResponse UpdateDashboard(DashboardRequest request);

        [OperationContract]
        DashboardResponse UpdateHtmlScript(DashboardRequest request);

        [OperationContract]
        DashboardResponse GetDashboard(DashboardRequest request);

        /// <summary>
        /// GetPermittedDashboard takes ItemActionRequest and GetDashboards takes
        /// PagedActionRequest, while most other operations here take DashboardRequest.
        /// </summary>
        [OperationContract]
        DashboardResponse GetPermittedDashboard(ItemActionRequest request);

        [OperationContract]
        DashboardResponse GetDashboards(PagedActionRequest request);

        [OperationContract]
        DashboardResponse DeleteDashboard(DashboardRequest request);

        [OperationContract]
        DashboardResponse ChangeStatusDashboard(DashboardRequest request);

        /// <summary>
        /// Reordering uses its own ChangeDashboardOrderRequest.
        /// </summary>
        [OperationContract]
        DashboardResponse ChangeOrderDashboard(ChangeDashboardOrderRequest request);
    }
}
