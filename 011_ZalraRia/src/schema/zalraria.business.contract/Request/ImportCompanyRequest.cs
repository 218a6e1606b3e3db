using System.Runtime.Serialization;
using Argeset.Common.Enumerations;
using Argeset.Common.Models;
using Argeset.Common.Security;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ImportCompanyRequest: BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public byte[] Data { get; set; }

        public PermissionTypeAction ActionName { get; private set; }
    }
}
