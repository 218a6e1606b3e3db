using System;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    /// <summary>
    /// Organizasyonel unsurları enum olarak tutar.
    /// </summary>
    public enum OrganizationalUnits
    {
        User = 1,
        UserGroup = 2,
        PermissionGroup = 3,
        /// <summary>
        /// Group is UserGroup under another name; both are 2.
        /// </summary>
        Group = UserGroup
    }
}
