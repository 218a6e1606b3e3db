using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class IsUserGroupHasAnyUserResponse : BaseResponse<IsUserGroupHasAnyUserResponseStatus>
    {
        public bool Result { get; set; }
    }
}
