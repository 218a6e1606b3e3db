/*
 * Paged search request used while defining a field. It carries a query, the custom and lookup
 * object ids and an optional organizational unit, and its constructor sets the inherited
 * ActionName to Insert.
 */
using Zalbeno.Common.Enumerations;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FieldWizardRequest : PagedActionRequest
    {
        [DataMember]
        public string Query { get; set; }

        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public long LookupObjectId { get; set; }

        [DataMember]
        public OrganizationalUnits? OrganizationalUnit { get; set; }

        public FieldWizardRequest()
        {
            ActionName = PermissionTypeAction.Insert;
        }
    }
}
