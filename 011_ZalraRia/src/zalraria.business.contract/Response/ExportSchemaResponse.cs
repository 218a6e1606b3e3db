/*
 * Returns an exported schema as raw bytes, with a status of type ExportSchemaResponseStatus.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class ExportSchemaResponse : BaseResponse<Enum.ExportSchemaResponseStatus>
    {
        [DataMember]
        public byte[] Schema { get; set; }
    }
}
