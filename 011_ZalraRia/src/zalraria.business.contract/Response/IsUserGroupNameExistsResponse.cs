/*
 * Returns its answer in the bool Result, kept apart from the IsUserGroupNameExistsResponseStatus
 * Status and Message.
 */
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class IsUserGroupNameExistsResponse : BaseResponse<IsUserGroupNameExistsResponseStatus>
    {
        [DataMember]
        public bool Result { get; set; }
    }
}
