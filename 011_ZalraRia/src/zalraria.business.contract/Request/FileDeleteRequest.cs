/*
 * Deletes a stored document by public id under the document-delete permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FileDeleteRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public FileDeleteRequest()
        {
            ActionName = PermissionTypeAction.DocumentDelete;
        }

        /// <summary>
        /// Only PublicId is needed; a null, empty or whitespace value makes the request invalid.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId);
        }
    }
}
