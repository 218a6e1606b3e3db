/*
 * Sets a company's message text and its on/off flag, under the Admin permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CompanyMessageRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public bool IsMessageOn { get; set; }

        [DataMember]
        // ReSharper disable once MemberCanBePrivate.Global
        public PermissionTypeAction ActionName { get; private set; }

        public CompanyMessageRequest()
        {
            ActionName = PermissionTypeAction.Admin;
        }

        /// <summary>
        /// Only PublicId is required. Message may be null or empty and the request still passes.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId);
        }
    }
}
