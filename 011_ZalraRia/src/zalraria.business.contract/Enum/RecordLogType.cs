/*
 * Names the record operation that a log entry describes, covering creates, updates, deletes,
 * reads, exports and bulk updates from the field, kanban and calendar view services, plus user
 * status changes.
 */
using System;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    public enum RecordLogType
    {
        /// <summary>
        /// Each XmlEnum name equals its member name, so XmlSerializer writes that text, and a
        /// renamed member keeps its XML form only while the attribute stays in place.
        /// </summary>
        [XmlEnum(Name = "FieldServiceCreateRecord")]
        FieldServiceCreateRecord = 1,
        [XmlEnum(Name = "FieldServiceUpdateRecord")]
        FieldServiceUpdateRecord = 2,
        [XmlEnum(Name = "FieldServiceDeleteRecord")]
        FieldServiceDeleteRecord = 3,
        [XmlEnum(Name = "FieldServiceUpdateFieldValue")]
        FieldServiceUpdateFieldValue = 4,
        [XmlEnum(Name = "KanbanViewServiceUpdateFieldValue")]
        KanbanViewServiceUpdateFieldValue = 5,
        [XmlEnum(Name = "CalendarViewServiceUpdateFieldValue")]
        CalendarViewServiceUpdateFieldValue = 6,
        [XmlEnum(Name = "FieldServiceGetRecord")]
        FieldServiceGetRecord = 7,
        [XmlEnum(Name = "FieldServiceExportRecords")]
        FieldServiceExportRecords = 8,
        [XmlEnum(Name = "FieldServiceBulkUpdateRecords")]
        FieldServiceBulkUpdateRecords = 9,
        [XmlEnum(Name = "UserStatusUpdate")]
        UserStatusUpdate = 10
    }
}
