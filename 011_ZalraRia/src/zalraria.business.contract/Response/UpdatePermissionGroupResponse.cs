/*
 * Adds no members; it only fixes the status type to UpdatePermissionGroupResponseStatus.
 */
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class UpdatePermissionGroupResponse : BaseResponse<UpdatePermissionGroupResponseStatus>
    {
    }
}
