/*
 * Carries a schema to import as raw bytes, checked against the Settings permission action set in
 * the constructor.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ImportSchemaRequest : ItemActionRequest
    {
        public ImportSchemaRequest()
        {
            ActionName = PermissionTypeAction.Settings;
        }
        
        [DataMember]
        public byte[] Schema { get; set; }

    }
}
