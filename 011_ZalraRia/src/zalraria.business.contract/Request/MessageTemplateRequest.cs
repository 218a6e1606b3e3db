/*
 * Holds a message template's name, description, design and notifier type, with paging values,
 * under the template-manage permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    public class MessageTemplateRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string TemplateDesign { get; set; }

        [DataMember]
        public MessageTypes NotifierType { get; set; }

        /// <summary>
        /// The internal setter lets code in the same assembly replace the constructor's action.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; internal set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }


        /// <summary>
        /// The notifier type starts as Email for objects built in code.
        /// </summary>
        public MessageTemplateRequest()
        {
            ActionName = PermissionTypeAction.MessageTemplateManage;
            NotifierType = MessageTypes.Email;
        }

        /// <summary>
        /// Requires non-blank PublicId, Name and TemplateDesign; Description may be empty.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(TemplateDesign);
        }
    }
}
