/*
 * Separates sign-in log entries from sign-out log entries, and XmlEnum fixes the XML text of each
 * member to its own name.
 */
using System;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    public enum LoginLogTypes
    {
        [XmlEnum("LoginLogUserIn")]
        LoginLogUserIn = 1,
        [XmlEnum("LoginLogUserOut")]
        LoginLogUserOut = 2
    }
}
