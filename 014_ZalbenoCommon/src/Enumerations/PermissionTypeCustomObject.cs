/*
 * Numbered from Read = 1 upward, so Delete is 9 and RecordExport 12; inserting a member shifts
 * later values.
 */
namespace Zalbeno.Common.Enumerations
{
    public enum PermissionTypeCustomObject
    {
        Read = 1,
        ReadOnly,
        Item,
        Add,
        Write,
        WriteNotStatusFields,
        UpdateRecord,
        UpdateField,
        Delete,
        RecordManage,
        RecordHistory,
        RecordExport
    }
}
