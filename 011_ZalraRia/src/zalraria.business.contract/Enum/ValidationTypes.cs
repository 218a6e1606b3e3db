using System;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    /// <summary>
    /// Lower values are more severe: Error is 1, Warning is 2 and Information is 3, and none is 0.
    /// </summary>
    public enum ValidationTypes
    {
        /// <summary>
        /// Hatalar içerir bu durumda operasyona devam edilmemelidir
        /// </summary>
        Error = 1,
        /// <summary>
        /// Uyarı içerir operasyona devam edilebilir
        /// </summary>
        Warning = 2,
        /// <summary>
        /// Bilgi içerir Operasyona devam edilmesine mani değildir.
        /// </summary>
        Information = 3
    }
}
