/*
 * Looks up one lookup relation by public id for the caller's company and returns it as a DTO, with
 * the stored lookup object id replaced by that object's public id. The relation matches only if
 * its owning object belongs to the company in the request; otherwise null is returned.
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
    public class LookupRelationService : ILookupRelationService
    {
        private readonly ZalraRiaDbContext _context;

        public LookupRelationService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        public LookupRelationDto GetLookupRelation(ItemActionRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            // Active state is not filtered, so an inactive relation is still returned, with
            // IsActive false.
            var relation = _context.LookupRelations.FirstOrDefault(x => x.PublicId == request.PublicId &&
                _context.CustomObjects.Any(o => o.Id == x.CustomObjectId && o.CompanyId == companyId));
            if (relation == null) return null;

            return new LookupRelationDto
            {
                Id = relation.Id,
                PublicId = relation.PublicId,
                Name = relation.Name,
                IsActive = relation.IsActive,
                LookupObjectPublicId = _context.CustomObjects.Where(x => x.Id == relation.LookupObjectId).Select(x => x.PublicId).FirstOrDefault(),
                FieldPublicId = relation.FieldPublicId,
                ViewFilterPublicId = relation.ViewFilterPublicId
            };
        }

        #region Not used by the API
        public bool CreateLookupRelation(LookupRelationRequest request) => throw new NotImplementedException();
        public bool UpdateLookupRelation(LookupRelationRequest request) => throw new NotImplementedException();
        public bool DeleteLookupRelation(ItemActionRequest request) => throw new NotImplementedException();
        public bool ChangeStatusLookupRelation(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public IEnumerable<LookupRelationDto> GetLookupRelationsByCustomObjectId(ItemRequest request) => throw new NotImplementedException();
        public IEnumerable<LookupRelationDto> GetLookupRelations(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<LookupRelationDto> GetLookupRelationsWithIsActive(ItemActionRequestWithIsActive request) => throw new NotImplementedException();
        #endregion
    }
}
