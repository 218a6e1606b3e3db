/*
 * Names the view kinds (new, edit, list, detail, kanban, calendar and map), serialized by member
 * name.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum ZalraRiaViews
    {
        [EnumMember] New = 1,
        [EnumMember] Edit = 2,
        [EnumMember] List = 3,
        [EnumMember] Detail = 4,
        [EnumMember] Kanban = 5,
        [EnumMember] Calendar = 6,
        [EnumMember] Map = 7
    }
}
