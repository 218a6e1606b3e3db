/*
 * Carries the settings for creating or editing a custom object and checks them. IsNotValid also
 * requires RequiredFieldName, while IsNotValidForEdit drops it. Both reject names whose formula
 * form is in ConstHelper.SYSTEM_KEYWORDS.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.utils;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CustomObjectRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PluralName { get; set; }

        [DataMember]
        public string FormulaName { get; set; }

        [DataMember]
        public string RequiredFieldName { get; set; }

        [DataMember]
        public string RequiredFieldFormula { get; set; }

        [DataMember]
        public string RequiredFieldFormulaName { get; set; }

        [DataMember]
        public bool IsCalculatedOnlyOnInsert { get; set; }

        [DataMember]
        public bool IsRecordsCopied { get; set; }

        /// <summary>
        /// The constructor sets this to PermissionTypeAction.Delete, and the private setter keeps
        /// other classes from assigning it in code.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public CustomObjectRequest()
        {
            ActionName = PermissionTypeAction.Delete;
        }

        /// <summary>
        /// Returns true when the request must be rejected. The || chain stops at the first blank
        /// field, so StringHelper.ToFormulaName runs only on a non-blank FormulaName and
        /// RequiredFieldName. Neither converted name may be a system keyword.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(PluralName) || string.IsNullOrWhiteSpace(FormulaName) || string.IsNullOrWhiteSpace(RequiredFieldName) || ConstHelper.SYSTEM_KEYWORDS.Contains(StringHelper.ToFormulaName(FormulaName)) || ConstHelper.SYSTEM_KEYWORDS.Contains(StringHelper.ToFormulaName(RequiredFieldName));
        }

        /// <summary>
        /// Same rule as IsNotValid but with no RequiredFieldName check, so an edit may leave that
        /// field empty.
        /// </summary>
        public bool IsNotValidForEdit()
        {
            return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(PluralName) || string.IsNullOrWhiteSpace(FormulaName) || ConstHelper.SYSTEM_KEYWORDS.Contains(StringHelper.ToFormulaName(FormulaName));
        }
    }
}
