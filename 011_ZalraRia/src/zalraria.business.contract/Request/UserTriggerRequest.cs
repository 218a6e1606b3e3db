/*
 * Request to run one business rule against one record of a custom object, checked as the
 * ExecuterButtonTrigger action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Zalbeno.Common.Security;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UserTriggerRequest: BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public string RecordPublicId { get; set; }

        [DataMember]
        public string BussinessRulePublicId { get; set; }
        
        /// <summary>
        /// XmlIgnore stops XmlSerializer from writing or reading the action, while the data
        /// contract still includes it.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public PermissionTypeAction ActionName { get; internal set; }

        public UserTriggerRequest()
        {
            ActionName = PermissionTypeAction.ExecuterButtonTrigger;
        }
    }
}
