/*
 * Carries a delegation from a giving user to a receiving user, with start and end times and an
 * active flag, under the SystemReport permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CompanyDelegationRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string GivingUser { get; set; }

        [DataMember]
        public string ReceivingUser { get; set; }

        /// <summary>
        /// StartedAt and EndedAt are non-nullable, so a value left unset stays default(DateTime),
        /// which is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime StartedAt { get; set; }

        [DataMember]
        public DateTime EndedAt { get; set; }

        [DataMember]
        // ReSharper disable once MemberCanBePrivate.Global
        public PermissionTypeAction ActionName { get; private set; }

        [DataMember]
        public bool IsActive { get; set; }

        public CompanyDelegationRequest()
        {
            ActionName = PermissionTypeAction.SystemReport;
        }
    }
}
