/*
 * Turns delegation mode on or off for PublicId and names the delegate user, under the Admin
 * permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class DelegationUpdateRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public bool IsDelegationModeOn { get; set; }

        [DataMember]
        public string DelegationUserPublicId { get; set; }

        [DataMember]
        // ReSharper disable once MemberCanBePrivate.Global
        public PermissionTypeAction ActionName { get; private set; }

        public DelegationUpdateRequest()
        {
            ActionName = PermissionTypeAction.Admin;
        }

        /// <summary>
        /// Both PublicId and DelegationUserPublicId must be non-blank even when IsDelegationModeOn
        /// is false, because the flag is not consulted.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(DelegationUserPublicId);
        }
    }
}
