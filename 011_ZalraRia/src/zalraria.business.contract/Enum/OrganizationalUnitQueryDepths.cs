using System;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    /// <summary>
    /// Organizasyonel unsurlar sorgulanırken derinlik bilgisinin var olabileceğini gösteren enumdur.
    /// </summary>
    public enum OrganizationalUnitQueryDepths
    {
        /// <summary>
        /// Bütün hiyerarşi sorgulanır.
        /// </summary>
        All = 1,
        /// <summary>
        /// Sadece kendisi ve birinci dereceden çocuklar sorgulanır.
        /// </summary>
        Children = 2,
        /// <summary>
        /// Seçilen organizasyonel unsur ile birlikte, bütün alt ve üstleri gelir.
        /// </summary>
        Descendants = 3,
        /// <summary>
        /// Sadece seçilen organizasyonel unsur gelir
        /// </summary>
        ItSelf = 4
    }
}
