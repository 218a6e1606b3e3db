/*
 * Shared enums without DataContract attributes: aggregate functions, delegation log directions,
 * import steps, export formats, field types and template output types. Only DelegationLogTypes
 * carries XmlSerializer names, and they equal the member names.
 */
using System;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    public enum AggregateFunctions
    {
        Sum = 1,
        Average = 2,
        Count = 3,
        Max = 4,
        Min = 5,
    }

    public enum DelegationLogTypes
    {
        /// <summary>
        /// XmlEnum pins the XML text to this string, so renaming the member would not change the
        /// serialized form.
        /// </summary>
        [XmlEnum(Name = "DelegationIn")]
        DelegationIn = 1,
        [XmlEnum(Name = "DelegationOut")]
        DelegationOut = 2
    }

    public enum DataImportSteps
    {
        UploadFile = 1,
        /// <summary>
        /// MapFields through Undo take implicit values 2 to 5, counting up from UploadFile = 1, so
        /// inserting a member renumbers every later step.
        /// </summary>
        MapFields,
        Preview,
        Import,
        Undo
    }

    public enum ExportFormat
    {
        Excel = 1,
        Csv = 2,
        Pdf = 3,
        Word = 4,
        ExcelWithTableRecords = 5,
        ExcelForBusinessRule = 6
    }

    public enum ExportRecordsResponseStatus
    {
        Success = 1,
        Unknown = 2,
    }


    public enum FieldTypes
    {
        Text = 1,
        TextArea = 2,
        Number = 3,
        Checkbox = 4,
        Email = 5,
        Phone = 6,
        Url = 7,
        Percent = 8,
        DateTime = 9,
        Date = 10,
        Time = 11,
        SelectList = 12,
        Lookup = 13,
        OrganizationalUnit = 14,
        Image = 15,
        File = 16,
        AutoId = 17,
        FormulaString = 18,
        Table = 19,
        Predefined = 20,
        Encrypted = 21,
        Spatial = 22,
        Rollup = 23,
        FormulaNumber = 24,
        FormulaDateTime = 25,
        FormulaDate = 26,
        Html = 27,
        RollupDate = 28,
        RollupDateTime = 29,
        FormulaTextArea = 30,
        FormulaSpatial = 31,
        FormulaOrganizationalUnit = 32,
        /// <summary>
        /// Aliases reuse existing values, e.g. Dropdown is 12 like SelectList; a switch cannot list
        /// both as cases, and ToString on 12 may yield either name.
        /// </summary>
        Dropdown = SelectList,
        Boolean = Checkbox,
        IntegerNumber = Number,
        FormulaText = FormulaString,
        AutoNumber = AutoId,
        RichTextEditor = Html,
    }

    public enum FormTemplateOutputTypes
    {
        Word = 1,
        PDF = 2
    }
}
