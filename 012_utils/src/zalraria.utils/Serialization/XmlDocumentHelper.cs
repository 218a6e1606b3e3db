using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace zalraria.utils.Serialization
{
    public class XmlDocumentHelper
    {
        /// <summary>
        ///     Serializes object into System.IO.StringWriter
        /// </summary>
        /// <returns>System.IO.StringWriter</returns>
        public static StringWriter Serialize(object t, StringWriter w)
        {
            // The serializer uses the runtime type, so a derived object serializes as itself. A
            // null argument throws.
            var xs = new XmlSerializer(t.GetType());
            xs.Serialize(w, t);

            // Returns the caller's writer unclosed, so more text can follow.
            return w;
        }

        /// <summary>
        ///     Serializes object into System.IO.StringWriter
        /// </summary>
        /// <returns>System.IO.StringWriter</returns>
        public static StringWriter Serialize(object t)
        {
            return Serialize(t, new StringWriter(new StringBuilder()));
        }

        /// <summary>
        ///     Deserializes string into object
        /// </summary>
        /// <returns>Object</returns>
        public static object Deserialize(string serializedString, System.Type type)
        {
            // The caller must cast the result to the requested type.
            return new XmlSerializer(type).Deserialize(new StringReader(serializedString));
        }

        /// <summary>
        ///     Serializes object into string
        /// </summary>
        /// <returns>String</returns>
        public static string SerializeToString(object t)
        {
            // StringWriter reports UTF-16, so the XML declaration states utf-16.
            return Serialize(t).ToString();
        }
    }
}
