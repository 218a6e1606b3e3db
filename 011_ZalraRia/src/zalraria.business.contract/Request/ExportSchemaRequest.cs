/*
 * Names the custom object whose schema is exported, checked against the Settings permission action
 * set in the constructor.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ExportSchemaRequest : ItemActionRequest
    {
        [DataMember]
        public long CustomObjectId { get; set; }
        
        public ExportSchemaRequest()
        {
            ActionName = PermissionTypeAction.Settings;
        }
    }
}
