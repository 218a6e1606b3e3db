/*
 * Request carrying a public id and a start and end date, checked as the Read action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class WorkingDaysRequest:BaseRequest,ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// XmlIgnore drops the action from XmlSerializer output and input, and the internal setter
        /// limits changes to this assembly.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public PermissionTypeAction ActionName { get; internal set; }
        public WorkingDaysRequest()
        {
            ActionName = PermissionTypeAction.Read;
        }
    }
}
