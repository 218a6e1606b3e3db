/*
 * Defines a serializable request that carries raw import bytes and reports a fixed permission
 * action through ISecureCustomAction.
 */
using System.Runtime.Serialization;
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ImportCompanyRequest: BaseRequest, ISecureCustomAction
    {
        public ImportCompanyRequest()
        {
            ActionName = PermissionTypeAction.ImportUsers;
        }

        [DataMember]
        public byte[] Data { get; set; }

        /// <summary>
        /// Set only in the constructor; without DataMember, it is left out of the serialized
        /// contract.
        /// </summary>
        public PermissionTypeAction ActionName { get; private set; }
    }
}
