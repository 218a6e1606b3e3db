/*
 * Declares DataExportResponse, a standalone result with only an IsOk flag and a Message and no
 * Status enum.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class DataExportResponse
    {
        [DataMember]
        public bool IsOk { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
