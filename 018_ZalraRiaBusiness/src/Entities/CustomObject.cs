/*
 * Entity shapes for custom objects, their fields, dropdown and predefined list items, records with
 * their field values, and stored documents. Fields hang off an object by CustomObjectId, and a
 * table's columns are fields whose TableId holds the table field's Id. A record's values are
 * RecordValue rows keyed by RecordId and FieldId.
 */
using System;

namespace zalraria.business.Entities
{
    public class CustomObject
    {
        public long Id { get; set; }
        public int CompanyId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public string FormulaName { get; set; }
        public string RequiredFieldFormulaName { get; set; }
        public bool IsActive { get; set; }
    }

    public class Field
    {
        public long Id { get; set; }
        public long CustomObjectId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public string FormulaName { get; set; }
        /// <summary>
        /// Compared against the FieldTypes enum cast to int.
        /// </summary>
        public int FieldTypeId { get; set; }
        public string DefaultValue { get; set; }
        public bool IsRequired { get; set; }
        public bool IsUnique { get; set; }
        /// <summary>
        /// Null for an object's own fields; set to the table field's Id on each of its columns.
        /// </summary>
        public long? TableId { get; set; }
        /// <summary>
        /// The object whose records a lookup field lists; null means the field is not a lookup.
        /// </summary>
        public long? LookupObjectId { get; set; }
        public string ViewFilterPublicId { get; set; }
        public string PredefinedPublicId { get; set; }
        public string ControllingPublicId { get; set; }
        public int DecimalPlaces { get; set; }
        public bool IsThousandSeparator { get; set; }
        public bool IsActive { get; set; }
    }

    // An item of a dropdown field; ControllingItemPublicId is the item of the controlling field it depends on.
    public class FieldItem
    {
        public long Id { get; set; }
        public long FieldId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public string ControllingItemPublicId { get; set; }
        /// <summary>
        /// Sort key applied before Page re-sorts by name, so it only orders items with equal names.
        /// </summary>
        public int Order { get; set; }
    }

    public class Predefined
    {
        public long Id { get; set; }
        /// <summary>
        /// Predefined lists are per company, while their items reach the company only through
        /// PredefinedId.
        /// </summary>
        public int CompanyId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
    }

    public class PredefinedItem
    {
        public long Id { get; set; }
        public long PredefinedId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Same role as on FieldItem: the controlling item this item goes with.
        /// </summary>
        public string ControllingItemPublicId { get; set; }
        public int Order { get; set; }
    }

    public class Record
    {
        public long Id { get; set; }
        public long CustomObjectId { get; set; }
        public string PublicId { get; set; }
        public long Version { get; set; }
        public long CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }
        public long? UpdatedBy { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public bool IsActive { get; set; }
    }

    // A field's value in a record; the values of a table field's rows carry their row number.
    public class RecordValue
    {
        public long Id { get; set; }
        public long RecordId { get; set; }
        public long FieldId { get; set; }
        public int? RowNumber { get; set; }
        /// <summary>
        /// Every value is stored as text.
        /// </summary>
        public string Value { get; set; }
    }

    public class Document
    {
        public long Id { get; set; }
        public int CompanyId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Holds the extension with its leading dot, taken from Name.
        /// </summary>
        public string Extention { get; set; }
        public string MimeType { get; set; }
        public string CustomObjectPublicId { get; set; }
        public string FieldPublicId { get; set; }
        /// <summary>
        /// User Id of the owner, read back through Users to give the owner's name.
        /// </summary>
        public long OwnedBy { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
