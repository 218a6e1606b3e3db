using System;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    /// <summary>
    /// Layout'daki leri tiplrini tutar.
    /// </summary>
    public enum PageItemTypes
    {
        /// <summary>
        /// Add button 'a basılırken, en üstte gelen tip.Belirli bir sayfadaki item'ları tutmak için extra bir custom object yaratılacaksa, belirli bir sayfada, bu tipin 1'den fazla olması savunulmuyor. Sebebi de, belirli bir custom objenin, belirli bir page'de birden fazla olmasına izin vermek doğru değil. Ama yine de bir sayfada item'ı olmadığını belirlemek için bu tip gene create edilir.
        /// </summary>
        Blank = 0,
        /// <summary>
        /// Standart form fieldı
        /// </summary>
        Field = 1,
        /// <summary>
        /// Lookup ilişkisi. Custom object-Standart lookup ilişkisi CR 'larde bu tipte tutulacak.
        /// </summary>
        LookupRelation = 2,
        /// <summary>
        /// Button
        /// </summary>
        ActionButton = 3,
        /// <summary>
        /// Unlike the status enums, this starts at 0, so an unset value reads as Blank rather than
        /// an undefined member.
        /// </summary>
        Dashboard = 4,
        /// <summary>
        /// Referans alan relation sayfa leri için panel tutulur.
        /// </summary>
        Panel = 5,
        /// <summary>
        /// TableField is last at 6, so append new types after it to keep existing numbers.
        /// </summary>
        TableField = 6
    }
}
