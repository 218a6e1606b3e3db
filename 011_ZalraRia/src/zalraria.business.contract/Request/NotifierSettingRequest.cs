/*
 * Holds the connection settings of a message sender: host, port, SSL flag, credentials, sender
 * address, and an Exchange server flag with domain. It also carries paging and a text query for
 * listing settings. The constructor fixes the notifier-setting-manage permission action, and this
 * class performs no validation.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    public class NotifierSettingRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool IsExchangeServer { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string SenderEmail { get; set; }

        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Port has no default, so an unset request carries zero.
        /// </summary>
        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public bool IsSsl { get; set; }

        /// <summary>
        /// Unlike the message template request, no default notifier type is assigned here.
        /// </summary>
        [DataMember]
        public MessageTypes NotifierType { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string Query { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public NotifierSettingRequest()
        {
            ActionName = PermissionTypeAction.NotifierSettingManage;
        }
    }
}
