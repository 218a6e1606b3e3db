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
    public class ViewFilterService : IViewFilterService
    {
        private readonly ZalraRiaDbContext _context;

        public ViewFilterService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        #region Not used by the API
        public bool CreateViewFilter(ViewFilterRequest request) => throw new NotImplementedException();
        public bool UpdateViewFilter(ViewFilterRequest request) => throw new NotImplementedException();
        public ViewFilterDto GetViewFilter(ItemActionRequest request) => throw new NotImplementedException();
        public ViewFilterDto GetDefaultViewFilter(ItemRequest request) => throw new NotImplementedException();
        public PagedDto<ViewFilterDto> GetViewFilters(PagedActionRequest request) => throw new NotImplementedException();
        public PagedDto<ViewFilterDto> GetViewFiltersWithIsActive(PagedActionWithIsActiveRequest request) => throw new NotImplementedException();
        public PagedDto<ViewFilterDto> GetAllViewFilters(PagedActionRequest request) => throw new NotImplementedException();
        public PagedDto<ViewFilterDto> GetSystemViewFilters(PagedActionRequest request) => throw new NotImplementedException();
        public PagedDto<ViewFilterDto> GetSystemViewFiltersWithIsActive(PagedActionWithIsActiveRequest request) => throw new NotImplementedException();
        public PagedDto<ViewFilterDto> GetViewFiltersByCustomObjectId(PagedActionRequest request) => throw new NotImplementedException();
        public bool DeleteViewFilter(ItemActionRequest request) => throw new NotImplementedException();
        public bool ChangeStatusViewFilter(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public bool IsNameExists(ItemRequest request) => throw new NotImplementedException();
        public bool IsViewFilterDeletable(ItemActionRequest request) => throw new NotImplementedException();
        public bool CreateAdHocViewFilter(AdHocViewFilterRequest request) => throw new NotImplementedException();
        public ViewFilterAdHocDto GetAdHocFilter(ItemActionRequest request) => throw new NotImplementedException();
        public bool IsAdHocFilter(ItemActionRequest request) => throw new NotImplementedException();
        public bool UpdatePageFilter(PageFilterRequest request) => throw new NotImplementedException();
        public bool DeletePageFilter(PageFilterRequest request) => throw new NotImplementedException();
        public ViewFilterPageCriteriaDto GetPageFilterByViewFilterId(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<ViewFilterFieldDto> GetViewFilterFields(ItemActionRequest request) => throw new NotImplementedException();
        #endregion
    }
}
