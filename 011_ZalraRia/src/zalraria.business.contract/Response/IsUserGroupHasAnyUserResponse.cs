/*
 * Returns its answer in the bool Result, kept apart from the IsUserGroupHasAnyUserResponseStatus
 * Status and Message.
 */
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class IsUserGroupHasAnyUserResponse : BaseResponse<IsUserGroupHasAnyUserResponseStatus>
    {
        [DataMember]
        public bool Result { get; set; }
    }
}
