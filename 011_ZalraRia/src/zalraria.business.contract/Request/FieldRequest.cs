/*
 * Describes one field definition to create or change on a custom object. A single flat contract
 * holds the settings for all field types: list items, organizational-unit pickers, lookups, table
 * rollups, client-side calculation, masking and button toggles. The constructor fills defaults and
 * empty item lists. IsNotValid checks only the identifying values and leaves the type-specific
 * settings unchecked.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.business.contract.Enum;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FieldRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        /// <summary>
        /// Must be at least 1 for IsNotValid to pass; the default 0 marks an unset object.
        /// </summary>
        [DataMember]
        public long CustomObjectId { get; set; }

        /// <summary>
        /// Must be at least 1; a value of 0 or below fails IsNotValid.
        /// </summary>
        [DataMember]
        public int FieldTypeId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FormulaName { get; set; }

        [DataMember]
        public string HelpText { get; set; }

        [DataMember]
        public string DefaultValue { get; set; }

        [DataMember]
        public bool IsRequired { get; set; }

        [DataMember]
        public bool IsUnique { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// The constructor sets this, and PassiveItems too, to an empty list, so callers can add
        /// entries without a null check.
        /// </summary>
        [DataMember]
        public List<string> Items { get; set; }

        [DataMember]
        public List<string> PassiveItems { get; set; }

        [DataMember]
        public int Length { get; set; }

        [DataMember]
        public int DecimalPlaces { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public int VisibleLines { get; set; }

        [DataMember]
        public bool IsShortAlphabetically { get; set; }

        [DataMember]
        public bool IsRadio { get; set; }

        /// <summary>
        /// Nullable, so null means no organizational unit was chosen. The depth and filter type
        /// below get non-null defaults in the constructor.
        /// </summary>
        [DataMember]
        public OrganizationalUnits? OrganizationalUnit { get; set; }

        [DataMember]
        public OrganizationalUnitQueryDepths? OrganizationalUnitDepth { get; set; }

        [DataMember]
        public string OrganizationalUnitGroupPublicIds { get; set; }

        [DataMember]
        public bool OrganizationalUnitIncludeItself { get; set; }

        [DataMember]
        public string OrganizationalUnitShowColumns { get; set; }

        [DataMember]
        public string PredefinedPublicId { get; set; }

        [DataMember]
        public string ControllingPublicId { get; set; }

        [DataMember]
        public bool IsControllingFilterAnd { get; set; }

        /// <summary>
        /// A plain long with no validation here; 0 is the value when no lookup object is given.
        /// </summary>
        [DataMember]
        public long LookupObjectId { get; set; }

        [DataMember]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        public string LookupFieldPublicIds { get; set; }

        [DataMember]
        public string LookupFilterFormula { get; set; }

        [DataMember]
        public string LookupDetailInfoFieldPublicIds { get; set; }

        [DataMember]
        public bool IsLookupDetailInfoWanted { get; set; }

        [DataMember]
        public bool IsLookupFieldGroupWanted { get; set; }

        [DataMember]
        public bool IsMultipleValue { get; set; }

        [DataMember]
        public bool IsCalculatedOnlyOnInsert { get; set; }

        [DataMember]
        public string FileUrl { get; set; }

        [DataMember]
        public string FileMimeType { get; set; }

        /// <summary>
        /// The setter is internal, so any code in the same assembly can replace the Insert set by
        /// the constructor.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; internal set; }

        [DataMember]
        public bool IsTableLoadedOnFirstRequest { get; set; }

        [DataMember]
        public bool IsUniqueInTable { get; set; }

        [DataMember]
        public OrganizationalUnits? OrganizationalUnitFilterType { get; set; }

        [DataMember]
        public bool IsEncrypted { get; set; }

        [DataMember]
        public bool IsEditable { get; set; }

        [DataMember]
        public string ReadMask { get; set; }

        [DataMember]
        public string MaskChar { get; set; }

        [DataMember]
        public bool IsDetailSearchEnabled { get; set; }

        [DataMember]
        public bool IsTableRollup { get; set; }

        /// <summary>
        /// Defaults to Sum in the constructor, so a request built in code that never sets it still
        /// carries Sum.
        /// </summary>
        [DataMember]
        public AggregateFunctions AggregateFunction { get; set; }

        [DataMember]
        public string TablePublicId { get; set; }

        [DataMember]
        public string RollupFieldPublicId { get; set; }

        [DataMember]
        public string VisibleRollupFieldPublicIds { get; set; }

        [DataMember]
        public bool IsClientCalculate { get; set; }

        [DataMember]
        public bool IsCalculateOnClientChange { get; set; }

        [DataMember]
        public string CalculateTriggerFieldPublicIds { get; set; }

        [DataMember]
        public string CalculateTriggerFieldNames { get; set; }

        [DataMember]
        public bool IsThousandSeparator { get; set; }

        [DataMember]
        public bool IsUpdateWholeRecord { get; set; }

        [DataMember]
        public bool IsTraceable { get; set; }

        [DataMember]
        public string Property { get; set; }

        [DataMember]
        public bool IsPlusButtonActive { get; set; }

        [DataMember]
        public bool IsViewingFilterButtonActive { get; set; }

        [DataMember]
        public bool IsSplitSearch { get; set; }

        [DataMember]
        public bool IsCheckUnchanged { get; set; }

        [DataMember]
        public bool IsUniqueCheckClientCalculate { get; set; }

        [DataMember]
        public bool IsRelationTableCreatedOnReport { get; set; }

        /// <summary>
        /// Sets defaults for a request built in code: depth All, filter type UserGroup, action
        /// Insert and aggregate Sum.
        /// </summary>
        public FieldRequest()
        {
            OrganizationalUnitDepth = OrganizationalUnitQueryDepths.All;
            OrganizationalUnitFilterType = OrganizationalUnits.UserGroup;
            ActionName = PermissionTypeAction.Insert;
            AggregateFunction = AggregateFunctions.Sum;
            Items = new List<string>();
            PassiveItems = new List<string>();
        }

        /// <summary>
        /// Returns true when PublicId, Name or FormulaName is blank, or when either id is below 1.
        /// For example, FieldTypeId 3 with CustomObjectId 0 is still invalid.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(FormulaName) || FieldTypeId < 1 || CustomObjectId < 1;
        }
    }
}
