/*
 * Returns the exported records as raw bytes in Data, together with a FileName and the RecordCount,
 * beside an ExportRecordsResponseStatus Status.
 */
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class ExportRecordsResponse : BaseResponse<ExportRecordsResponseStatus>
    {
        [DataMember]
        public byte[] Data { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public int RecordCount { get; set; }
    }
}
