/*
 * Reads saved record lists (view filters) for the caller's company and creates ad-hoc filters from
 * a search. Find scopes every lookup by public id to filters whose object belongs to the request's
 * company. ToDto expands a filter into its criteria, ordered by number, and its visible fields in
 * their stored order, using FieldService.ToDtos. CreateAdHocViewFilter copies a base filter's
 * object, name, ordering and visible fields, stores the search criteria, and saves twice, because
 * the child rows need the new filter's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Zalbeno.Common.Models;
using zalraria.business.contract;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using zalraria.business.Entities;

namespace zalraria.business
{
    public class ViewFilterService : IViewFilterService
    {
        private readonly ZalraRiaDbContext _context;

        public ViewFilterService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        public bool IsAdHocFilter(ItemActionRequest request)
        {
            // A filter that is unknown or belongs to another company reports false rather than
            // throwing.
            return Find(request.CurrentCompanyId, request.PublicId)?.IsAdHoc ?? false;
        }

        public ViewFilterDto GetViewFilter(ItemActionRequest request)
        {
            var filter = Find(request.CurrentCompanyId, request.PublicId);
            return filter == null ? null : ToDto(filter);
        }

        // The object's default list, else its first one.
        public ViewFilterDto GetDefaultViewFilter(ItemRequest request)
        {
            // Ad-hoc and inactive filters are excluded. Ordering by IsDefaultFilter descending
            // puts true first, then the lowest id wins: filters 4 (not default) and 9 (default)
            // give 9, and with no default among them, 4. With none left, null.
            var filter = _context.ViewFilters.Where(x => x.CustomObjectId == request.CustomObjectId && x.IsActive && !x.IsAdHoc)
                .OrderByDescending(x => x.IsDefaultFilter).ThenBy(x => x.Id).FirstOrDefault();
            return filter == null ? null : ToDto(filter);
        }

        // A filter of the base filter's object and ordering with the search's criteria; the expression may hold only
        // criteria numbers, AND, OR and brackets.
        public bool CreateAdHocViewFilter(AdHocViewFilterRequest request)
        {
            if (request.IsNotValid()) return false;
            // The check is made character by character: digits, spaces, braces, parentheses and
            // the letters of and/or in either case are accepted. A blank or null expression skips
            // the check.
            if (!string.IsNullOrWhiteSpace(request.CriteriaExpression) && !Regex.IsMatch(request.CriteriaExpression, "^[0-9 {}()andANDorOR]*$")) return false;

            var baseFilter = Find(request.CurrentCompanyId, request.ViewFilterPublicId);
            // The base filter must belong to the caller's company through Find; otherwise false is
            // returned and nothing is saved.
            if (baseFilter == null) return false;

            // DbSet.Add returns the added entity, so filter is the tracked new row;
            // IsDefaultFilter and IsSystemFilter keep their false defaults.
            var filter = _context.ViewFilters.Add(new ViewFilter
            {
                CustomObjectId = baseFilter.CustomObjectId,
                PublicId = request.PublicId,
                Name = baseFilter.Name,
                CriteriaExpression = request.CriteriaExpression,
                OrderingFieldPublicId = baseFilter.OrderingFieldPublicId,
                IsAscending = baseFilter.IsAscending,
                IsAdHoc = true,
                IsActive = true
            });
            // This first save fills in filter.Id, which the criteria and field rows below need as
            // their ViewFilterId.
            _context.SaveChanges();

            // Each criterion keeps its Number, so the numbers in the expression refer to these
            // rows.
            foreach (var criteria in request.FilterExpressions)
                _context.ViewFilterCriterias.Add(new ViewFilterCriteria
                {
                    ViewFilterId = filter.Id, Number = criteria.Number, FieldPublicId = criteria.FieldPublicId,
                    OperatorPublicId = criteria.OperatorPublicId, Value = criteria.Value
                });
            // ToList reads the base filter's fields fully before any copy is added to the same
            // set, so adding does not happen while the query is still being enumerated.
            foreach (var field in _context.ViewFilterFields.Where(x => x.ViewFilterId == baseFilter.Id).ToList())
                _context.ViewFilterFields.Add(new ViewFilterField { ViewFilterId = filter.Id, FieldId = field.FieldId, Order = field.Order });
            // Writes the criteria and field rows; if this save fails, the filter row from the
            // first save remains.
            _context.SaveChanges();
            return true;
        }

        internal ViewFilter Find(long companyId, string publicId)
        {
            var id = (int)companyId;
            // Matching is by public id within the company only; ad-hoc and inactive filters are
            // found too.
            return _context.ViewFilters.FirstOrDefault(x => x.PublicId == publicId &&
                _context.CustomObjects.Any(o => o.Id == x.CustomObjectId && o.CompanyId == id));
        }

        internal ViewFilterDto ToDto(ViewFilter filter)
        {
            var dto = new ViewFilterDto
            {
                Id = filter.Id,
                PublicId = filter.PublicId,
                Name = filter.Name,
                IsActive = filter.IsActive,
                CustomObjectPublicId = _context.CustomObjects.Where(x => x.Id == filter.CustomObjectId).Select(x => x.PublicId).FirstOrDefault(),
                IsDefaultFilter = filter.IsDefaultFilter,
                IsSystemFilter = filter.IsSystemFilter,
                CriteriaExpression = filter.CriteriaExpression,
                OrderingFieldPublicId = filter.OrderingFieldPublicId,
                IsAscending = filter.IsAscending,
                Criterias = _context.ViewFilterCriterias.Where(x => x.ViewFilterId == filter.Id).OrderBy(x => x.Number).ToList()
                    .Select(x => new Criteria { Number = x.Number, FieldPublicId = x.FieldPublicId, OperatorPublicId = x.OperatorPublicId, Value = x.Value }).ToList()
            };
            dto.HasCriteria = dto.Criterias.Any();
            var fieldIds = _context.ViewFilterFields.Where(x => x.ViewFilterId == filter.Id).OrderBy(x => x.Order).Select(x => x.FieldId).ToList();
            // Fields come back from this query in no set order; visible fields are not filtered by
            // IsActive.
            var fields = _context.Fields.Where(x => fieldIds.Contains(x.Id)).ToList();
            // Each id in fieldIds is matched to its loaded field, so VisibleFields follows
            // ViewFilterFields.Order: ids [12, 3] keep 12 before 3 whatever order the query
            // returned. First throws if a field row is missing.
            dto.VisibleFields = FieldService.ToDtos(_context, fieldIds.Select(id => fields.First(x => x.Id == id)).ToList());
            return dto;
        }

        #region Not used by the API
        public bool CreateViewFilter(ViewFilterRequest request) => throw new NotImplementedException();
        public bool UpdateViewFilter(ViewFilterRequest request) => throw new NotImplementedException();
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
        public ViewFilterAdHocDto GetAdHocFilter(ItemActionRequest request) => throw new NotImplementedException();
        public bool UpdatePageFilter(PageFilterRequest request) => throw new NotImplementedException();
        public bool DeletePageFilter(PageFilterRequest request) => throw new NotImplementedException();
        public ViewFilterPageCriteriaDto GetPageFilterByViewFilterId(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<ViewFilterFieldDto> GetViewFilterFields(ItemActionRequest request) => throw new NotImplementedException();
        #endregion
    }
}
