/*
 * Registers an uploaded document against a custom object field, carrying its stored path, name and
 * MIME type, under the document-upload permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class DocumentCreateRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string FieldPublicId { get; set; }

        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string MimeType { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public DocumentCreateRequest()
        {
            ActionName = PermissionTypeAction.DocumentUpload;
        }

        /// <summary>
        /// Requires PublicId, Name and Path to be non-blank, and whitespace-only counts as blank.
        /// The object id, field id and MIME type may be empty.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(Path);
        }
    }
}
