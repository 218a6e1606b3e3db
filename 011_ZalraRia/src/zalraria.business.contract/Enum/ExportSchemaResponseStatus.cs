/*
 * Outcome codes for exporting a schema; CustomObjectNotFound is 3 after Success and Unknown.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum ExportSchemaResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        CustomObjectNotFound = 3
    }
}
