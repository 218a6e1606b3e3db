/*
 * Two-member Enumeration for notification state, Read as 1 and Unread as 2; the private
 * constructor blocks any other instances and passes an empty description to the base.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public class NotificationStatus : Enumeration
    {
        private NotificationStatus(int value, string displayName) : base(value, displayName, "")
        {
        }
        public static readonly NotificationStatus Read = new NotificationStatus(1, "Read");
        public static readonly NotificationStatus Unread = new NotificationStatus(2, "Unread");
    }
}
