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

        #region Not used by the API
        public bool CreateLookupRelation(LookupRelationRequest request) => throw new NotImplementedException();
        public bool UpdateLookupRelation(LookupRelationRequest request) => throw new NotImplementedException();
        public bool DeleteLookupRelation(ItemActionRequest request) => throw new NotImplementedException();
        public bool ChangeStatusLookupRelation(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public LookupRelationDto GetLookupRelation(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<LookupRelationDto> GetLookupRelationsByCustomObjectId(ItemRequest request) => throw new NotImplementedException();
        public IEnumerable<LookupRelationDto> GetLookupRelations(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<LookupRelationDto> GetLookupRelationsWithIsActive(ItemActionRequestWithIsActive request) => throw new NotImplementedException();
        #endregion
    }
}
