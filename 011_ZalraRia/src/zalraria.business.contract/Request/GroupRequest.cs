/*
 * Request carrying a group's create or edit data: parent group, active menu, three free-form codes
 * and admin ids. As a secured custom action, its action name defaults to New.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class GroupRequest : BaseRequest,ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string ParentPublicId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string ActiveMenuPublicId { get; set; }

        [DataMember]
        public string SpecificCode1 { get; set; }

        [DataMember]
        public string SpecificCode2 { get; set; }

        [DataMember]
        public string SpecificCode3 { get; set; }

        [DataMember]
        public string AdminPublicIds { get; set; }

        /// <summary>
        /// The internal setter lets subclasses in this assembly, such as UserGroupRequest, replace
        /// the New default, while outside callers can only read it.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; internal set; }

        public GroupRequest()
        {
            ActionName = PermissionTypeAction.New;
        }

        /// <summary>
        /// Only PublicId and Name are required; a null, empty or whitespace-only value in either
        /// makes the request invalid, and every other field may be blank.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name);
        }
    }
}
