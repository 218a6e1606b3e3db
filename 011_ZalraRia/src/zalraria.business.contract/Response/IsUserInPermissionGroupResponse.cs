/*
 * Returns its answer in the bool Result, kept apart from the IsUserInPermissionGroupResponseStatus
 * Status and the inherited Message.
 */
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class IsUserInPermissionGroupResponse : BaseResponse<IsUserInPermissionGroupResponseStatus>
    {
        [DataMember]
        public bool Result { get; set; }
    }
}
