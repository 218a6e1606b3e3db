/*
 * Result codes for record history, declared without DataContract attributes.
 */
using System;

namespace zalraria.business.contract.Enum
{
    public enum RecordHistoryResponseStatus
    {
        Success = 1,
        Unknown = 2
    }
}
