/*
 * Adds a byte array Data, which holds the exported company as raw bytes, to the
 * ExportCompanyResponseStatus result.
 */
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class ExportCompanyResponse : BaseResponse<ExportCompanyResponseStatus>
    {
        [DataMember]
        public byte[] Data { get; set; }
    }
}
