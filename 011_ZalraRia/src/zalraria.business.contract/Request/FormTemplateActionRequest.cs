/*
 * Carries a form template's definition and generation options for a custom object, together with
 * paging, query and all-items fields for listing templates. The constructor sets the action to
 * FormGenerate and the output type to Word. IsNotValid checks that both ids are public ids and
 * that a name and a file path are present.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Helpers;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.business.contract.Enum;
using zalraria.utils;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FormTemplateActionRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string FilePath { get; set; }

        [DataMember]
        public FormTemplateOutputTypes OutputType { get; set; }

        /// <summary>
        /// The internal setter lets code in this assembly replace FormGenerate after construction.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; internal set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string Query { get; set; }

        [DataMember]
        public bool IsAll { get; set; }


        [DataMember]
        public bool IsGetFromFilenameFields { get; set; }

        [DataMember]
        public string FileNameFieldPublicIds { get; set; }

        [DataMember]
        public bool IsSetEmptyIfValueNotFound { get; set; }

        public FormTemplateActionRequest()
        {
            ActionName = PermissionTypeAction.FormGenerate;
            OutputType = FormTemplateOutputTypes.Word;
        }

        /// <summary>
        /// Returns true at the first failing check, in this order: PublicId, CustomObjectPublicId,
        /// Name, then FilePath. IsNotPublicId performs the id tests and StringHelper.IsEmpty
        /// performs the text tests.
        /// </summary>
        public bool IsNotValid()
        {
            return (PublicId.IsNotPublicId() || CustomObjectPublicId.IsNotPublicId() || Zalbeno.Common.Helpers.StringHelper.IsEmpty(Name)) ||
                Zalbeno.Common.Helpers.StringHelper.IsEmpty(FilePath);
        }
    }
}
