/*
 * Request to create or edit a menu by name and active flag, checked as the New action. IsNotValid
 * rejects it when the public id or name is null, empty or whitespace.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class MenuRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public MenuRequest()
        {
            ActionName = PermissionTypeAction.New;
        }

        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name);
        }
    }
}
