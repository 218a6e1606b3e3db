using System;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    /// <summary>
    /// Bütün yetki türlerini tutar.
    /// </summary>
    public enum PermissionKind
    {
        /// <summary>
        /// UnKnown is 0, which is the value of an unset PermissionKind.
        /// </summary>
        UnKnown = 0,
        /// <summary>
        /// Obje kaydı okuma,güncelleme ve silme yetkisini tutar.
        /// </summary>
        CustomObject = 1,
        /// <summary>
        /// Eklenen her action anahtarlanacak
        /// </summary>
        Action = 2,
        ViewFilter = 3,
        Dashboard = 4,
        ApiToken = 5,
        PageLayout = 6,
        Menu = 7,
        /// <summary>
        /// ActionName is an alias of Action; both are 2.
        /// </summary>
        ActionName = Action
    }
}
