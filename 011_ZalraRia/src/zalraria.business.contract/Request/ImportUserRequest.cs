/*
 * Points to a file path of users to import, under the import-users permission action that the
 * constructor fixes and the private setter keeps from callers.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ImportUserRequest : BaseRequest, ISecureCustomAction
    {
        public ImportUserRequest()
        {
            ActionName = PermissionTypeAction.ImportUsers;
        }

        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }
    }
}
