/*
 * Serializable base for class-based enumerations holding Value, DisplayName and Description;
 * unlike Syvaza.Core.Enumerations.Enumeration it has no lookup helpers and requires a description.
 */
using System.Runtime.Serialization;

namespace Zalbeno.Common.Enumerations
{
    [DataContract]
    public abstract class Enumeration
    {
        /// <summary>
        /// Private setters still get filled by DataContractSerializer on deserialization.
        /// </summary>
        [DataMember]
        public int Value { get; private set; }

        [DataMember]
        public string DisplayName { get; private set; }

        [DataMember]
        public string Description { get; private set; }

        protected Enumeration(int value, string displayName, string description)
        {
            Value = value;
            DisplayName = displayName;
            Description = description;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
