/*
 * Describes a map view over a custom object: the spatial field that places records and the fields
 * forming each title, checked before saving under the map-view permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class MapViewRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public string SpatialFieldPublicId { get; set; }

        [DataMember]
        public List<string> TitleFieldPublicIds { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public MapViewRequest()
        {
            ActionName = PermissionTypeAction.MapViewManage;
        }

        /// <summary>
        /// Invalid when CustomObjectId is below 1, when PublicId, Name or SpatialFieldPublicId is
        /// empty according to the shared helper, or when the title list is null or has no entries.
        /// Example: id 3 with one title field and all strings set is valid.
        /// </summary>
        public bool IsNotValid()
        {
            return CustomObjectId < 1 || Zalbeno.Common.Helpers.StringHelper.IsEmpty(PublicId)
                || Zalbeno.Common.Helpers.StringHelper.IsEmpty(Name)
                || Zalbeno.Common.Helpers.StringHelper.IsEmpty(SpatialFieldPublicId)
                || TitleFieldPublicIds == null || !TitleFieldPublicIds.Any();
        }
    }
}
