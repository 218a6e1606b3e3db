/*
 * Identifies a field by PublicId or by numeric Id for an action whose permission defaults to
 * ViewSystemParameters.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FieldActionRequest : BaseRequest, ISecureCustomAction
    {
        public FieldActionRequest()
        {
            ActionName = PermissionTypeAction.ViewSystemParameters;
        }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public long Id { get; set; }

        /// <summary>
        /// The internal setter lets code in this assembly change the action after construction.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; internal set; }
    }
}
