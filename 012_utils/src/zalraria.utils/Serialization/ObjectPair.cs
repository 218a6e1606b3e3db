/*
 * Generic key and value pair that XmlSerializer writes as Key and Value elements.
 */
using System.Xml.Serialization;

namespace zalraria.utils.Serialization
{
    [System.Serializable]
    public class ObjectPair<T, TT>
    {
        [XmlElement(ElementName = "Key")]
        public T Key { get; set; }

        [XmlElement(ElementName = "Value")]
        public TT Value { get; set; }
    }
}
