/*
 * Carries a script attached to a view of a custom object. It holds names, a description, the view
 * as both text and a ZalraRiaViews value, the script itself, timestamps and an active flag. The
 * constructor fixes the action to SetScripts.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.business.contract.Enum;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    public class SetScriptRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string CustomObjectName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string ViewName { get; set; }

        [DataMember]
        public ZalraRiaViews View { get; set; }

        [DataMember]
        public string Script { get; set; }

        /// <summary>
        /// CreatedAt and UpdatedAt are nullable, so they stay null when not supplied.
        /// </summary>
        [DataMember]
        public DateTime? CreatedAt { get; set; }

        [DataMember]
        public DateTime? UpdatedAt { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        /// Because the setter is private, only the constructor assigns SetScripts.
        /// </summary>
        public PermissionTypeAction ActionName { get; private set; }

        public SetScriptRequest()
        {
            ActionName = PermissionTypeAction.SetScripts;
        }
    }
}
