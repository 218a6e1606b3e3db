/*
 * Group request checked as the SecurityControl action; the assignment compiles because
 * GroupRequest's setter is internal to this assembly.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UserGroupRequest:GroupRequest
    {
        public UserGroupRequest()
        {
            ActionName = PermissionTypeAction.SecurityControl;
        }
    }  
}
