/*
 * Enumeration of system log kinds. Unlike its sibling enumerations, it passes a real snake-case
 * description to the base for each member, alongside the value and display name.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public class SystemLogType : Enumeration
    {
        private SystemLogType(int value, string displayName, string description) : base(value, displayName, description) { }

        public static readonly SystemLogType CustomObject = new SystemLogType(1, "CustomObject", "custom_object_log");
        public static readonly SystemLogType Field = new SystemLogType(2, "Field", "field_log");
    }

}
