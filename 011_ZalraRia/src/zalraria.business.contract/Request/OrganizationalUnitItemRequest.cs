/*
 * Extends the paged action request with an optional organizational unit, an optional filter type,
 * a query depth and a flag for including the unit itself.
 */
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class OrganizationalUnitItemRequest : PagedActionRequest
    {
        [DataMember]
        public OrganizationalUnits? OrganizationalUnit { get; set; }

        [DataMember]
        public OrganizationalUnits? OrganizationalUnitFilterType { get; set; }

        [DataMember]
        public OrganizationalUnitQueryDepths Depth { get; set; }

        [DataMember]
        public bool IsIncludeItSelf { get; set; }

        public OrganizationalUnitItemRequest()
        {
            // By default the unit itself is excluded and the depth is set to All.
            IsIncludeItSelf = false;
            Depth = OrganizationalUnitQueryDepths.All;
        }
    }
}
