/*
 * Request to save a validation rule on a custom object: a formula with its error text, an active
 * flag and a validation type that defaults to Error. It is checked as the Update action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ValidationRuleRequest:BaseRequest,ISecureCustomAction
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Formula { get; set; }

        [DataMember]
        public string ErrorText { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public ValidationTypes ValidationType { get; set; }
        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public ValidationRuleRequest()
        {
            ActionName = PermissionTypeAction.Update;
            ValidationType = ValidationTypes.Error;
        }

        /// <summary>
        /// All five text fields are required, with blank or whitespace counting as missing.
        /// IsActive and ValidationType are never checked, so the Error default stands when none is
        /// given.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(CustomObjectPublicId)
                || string.IsNullOrWhiteSpace(PublicId) 
                || string.IsNullOrWhiteSpace(Name) 
                || string.IsNullOrWhiteSpace(Formula) 
                || string.IsNullOrWhiteSpace(ErrorText);
        }
    }
}
