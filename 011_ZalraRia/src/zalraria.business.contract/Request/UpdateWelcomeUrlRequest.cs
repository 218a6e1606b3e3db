/*
 * Carries a public id and a new welcome URL, with the action set to Read by the constructor.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Helpers;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.utils;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UpdateWelcomeUrlRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string WelcomeUrl { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public UpdateWelcomeUrlRequest()
        {
            ActionName = PermissionTypeAction.Read;
        }

        public bool IsNotValid()
        {
            // Returns true when PublicId fails the IsNotPublicId test or when StringHelper.IsEmpty
            // reports WelcomeUrl as empty; failing either check marks the request invalid.
            return PublicId.IsNotPublicId() || Zalbeno.Common.Helpers.StringHelper.IsEmpty(WelcomeUrl);
        }
    }
}
