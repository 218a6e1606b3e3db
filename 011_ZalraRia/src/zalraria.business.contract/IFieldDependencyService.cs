/*
 * Declares the WCF contract for field dependencies. Create and edit share FieldDependencyRequest
 * and report success as a bool; single fetch, delete and per-custom-object listing use
 * ItemDependencyActionRequest; the paged list uses the generic PagedActionRequest.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IFieldDependencyService
    {
        #region Dependency

        [OperationContract]
        bool CreateDependency(FieldDependencyRequest request);

        [OperationContract]
        bool EditDependency(FieldDependencyRequest request);

        [OperationContract]
        FieldDependencyDto GetDependency(ItemDependencyActionRequest request);

        [OperationContract]
        PagedDto<FieldDependencyDto> GetDependencies(PagedActionRequest request);

        /// <summary>
        /// Returns an unpaged IEnumerable rather than the PagedDto used by GetDependencies.
        /// </summary>
        [OperationContract]
        IEnumerable<FieldDependencyDto> GetDependenciesByCustomObject(ItemDependencyActionRequest request);

        [OperationContract]
        bool DeleteDependency(ItemDependencyActionRequest request);

        [OperationContract]
        bool ChangeStatusDependency(ChangeStatusActionRequest request);

        #endregion
    }
}
