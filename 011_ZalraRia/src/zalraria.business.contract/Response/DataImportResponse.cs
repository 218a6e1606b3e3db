/*
 * Adds nothing to RecordResponse and reuses its RecordId, IsOk, Message and validation lists.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class DataImportResponse : RecordResponse
    {

    }
}
