/*
 * Declares the WCF contract for lookup relations. Create and update share LookupRelationRequest,
 * changes report a bool, and reads return LookupRelationDto or unpaged lists; none of these
 * operations are paged.
 */
using zalraria.business.contract.Request;
using System.Collections.Generic;
using System.ServiceModel;
using zalraria.business.contract.Dto;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface ILookupRelationService
    {
        #region LookupRelation Section

        [OperationContract]
        bool CreateLookupRelation(LookupRelationRequest request);

        [OperationContract]
        bool UpdateLookupRelation(LookupRelationRequest request);

        [OperationContract]
        bool DeleteLookupRelation(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusLookupRelation(ChangeStatusActionRequest request);

        [OperationContract]
        LookupRelationDto GetLookupRelation(ItemActionRequest request);

        /// <summary>
        /// Per-custom-object listing takes ItemRequest, and the active-filtered listing needs
        /// ItemActionRequestWithIsActive, so each list variant is set apart by its request type as
        /// well as its name.
        /// </summary>
        [OperationContract]
        IEnumerable<LookupRelationDto> GetLookupRelationsByCustomObjectId(ItemRequest request);

        [OperationContract]
        IEnumerable<LookupRelationDto> GetLookupRelations(ItemActionRequest request);

        [OperationContract]
        IEnumerable<LookupRelationDto> GetLookupRelationsWithIsActive(ItemActionRequestWithIsActive request);

        #endregion
    }
}
