/*
 * Bundles a paged, sorted query for the item named by PublicId, with optional text and a date
 * range, under the WorkFlow permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ArgesetSpecialRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        // ReSharper disable once MemberCanBePrivate.Global
        public PermissionTypeAction ActionName { get; private set; }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string OrderingField { get; set; }

        [DataMember]
        public bool IsAscending { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string Query { get; set; }

        /// <summary>
        /// StartDate and EndDate are both nullable, so either bound can be omitted independently.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        public ArgesetSpecialRequest()
        {
            // ActionName is assigned only here, and its private setter keeps WorkFlow fixed for
            // code outside the class.
            ActionName = PermissionTypeAction.WorkFlow;
        }
    }
}
