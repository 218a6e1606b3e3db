/*
 * Describes delegation log entries: the delegation and company ids, the giving and receiving users
 * with their display names, and the delegation type as both id and name. It also holds a start and
 * end time and paging values, under the SystemReport permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class DelegationLogRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public string DelegationPublicId { get; set; }

        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public string GivingUser { get; set; }

        [DataMember]
        public string GivingUserName { get; set; }

        [DataMember]
        public string ReceivingUser { get; set; }

        [DataMember]
        public string ReceivingUserName { get; set; }

        [DataMember]
        public int DelegationTypeId { get; set; }

        [DataMember]
        public string DelegationType { get; set; }

        [DataMember]
        public DateTime StartedAt { get; set; }

        [DataMember]
        public DateTime EndedAt { get; set; }

        /// <summary>
        /// PageNumber and PageSize are plain ints that default to 0, and this type neither bounds
        /// nor checks them.
        /// </summary>
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        // ReSharper disable once MemberCanBePrivate.Global
        public PermissionTypeAction ActionName { get; private set; }

        public DelegationLogRequest()
        {
            ActionName = PermissionTypeAction.SystemReport;
        }
    }
}
