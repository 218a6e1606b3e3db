/*
 * WCF contract for view filters covering saved filters, system filters, ad hoc filters and page
 * filters. Saved and system listings each have a plain PagedActionRequest form and an is-active
 * form, GetAllViewFilters and GetViewFiltersByCustomObjectId also page, and single-filter calls
 * take an ItemActionRequest. The name check and the default-filter lookup take an ItemRequest
 * instead.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IViewFilterService
    {
        [OperationContract]
        bool CreateViewFilter(ViewFilterRequest request);

        [OperationContract]
        bool UpdateViewFilter(ViewFilterRequest request);

        [OperationContract]
        ViewFilterDto GetViewFilter(ItemActionRequest request);

        [OperationContract]
        ViewFilterDto GetDefaultViewFilter(ItemRequest request);

        [OperationContract]
        PagedDto<ViewFilterDto> GetViewFilters(PagedActionRequest request);

        [OperationContract]
        PagedDto<ViewFilterDto> GetViewFiltersWithIsActive(PagedActionWithIsActiveRequest request);

        [OperationContract]
        PagedDto<ViewFilterDto> GetAllViewFilters(PagedActionRequest request);

        [OperationContract]
        PagedDto<ViewFilterDto> GetSystemViewFilters(PagedActionRequest request);

        [OperationContract]
        PagedDto<ViewFilterDto> GetSystemViewFiltersWithIsActive(PagedActionWithIsActiveRequest request);

        [OperationContract]
        PagedDto<ViewFilterDto> GetViewFiltersByCustomObjectId(PagedActionRequest request);

        [OperationContract]
        bool DeleteViewFilter(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusViewFilter(ChangeStatusActionRequest request);

        [OperationContract]
        bool IsNameExists(ItemRequest request);

        [OperationContract]
        bool IsViewFilterDeletable(ItemActionRequest request);

        /// <summary>
        /// Ad hoc filters have their own request and DTO types, and IsAdHocFilter tells a caller
        /// which kind the request points at.
        /// </summary>
        [OperationContract]
        bool CreateAdHocViewFilter(AdHocViewFilterRequest request);

        [OperationContract]
        ViewFilterAdHocDto GetAdHocFilter(ItemActionRequest request);

        [OperationContract]
        bool IsAdHocFilter(ItemActionRequest request);

        /// <summary>
        /// Page filters are updated and deleted through a PageFilterRequest but read by view filter
        /// id, returning a ViewFilterPageCriteriaDto.
        /// </summary>
        [OperationContract]
        bool UpdatePageFilter(PageFilterRequest request);

        [OperationContract]
        bool DeletePageFilter(PageFilterRequest request);

        [OperationContract]
        ViewFilterPageCriteriaDto GetPageFilterByViewFilterId(ItemActionRequest request);

        /// <summary>
        /// Returns the fields unpaged as ViewFilterFieldDto items.
        /// </summary>
        [OperationContract]
        IEnumerable<ViewFilterFieldDto> GetViewFilterFields(ItemActionRequest request);
    }
}
