/*
 * Describes a dependency between a controlling field and a dependent field of one custom object,
 * with the key-value items that link them. The constructor fixes the action to FieldDependency.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FieldDependencyRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string ControllingFieldPublicId { get; set; }

        [DataMember]
        public string DependentFieldPublicId { get; set; }

        [DataMember]
        public List<KeyValue> Items { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }
        public FieldDependencyRequest()
        {
            ActionName = PermissionTypeAction.FieldDependency;
            // Items starts as an empty list, so IsNotValid can call Any on a freshly built request
            // without a null check.
            Items = new List<KeyValue>();
        }

        /// <summary>
        /// Returns true when any of the four ids is null, empty or whitespace, or when Items holds
        /// no entries.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId) ||
                    string.IsNullOrWhiteSpace(CustomObjectPublicId) ||
                    string.IsNullOrWhiteSpace(ControllingFieldPublicId) ||
                    string.IsNullOrWhiteSpace(DependentFieldPublicId) ||
                    !Items.Any();
        }
    }
}
