/*
 * Request to create or edit one menu item, linked to its menu and an optional parent item, with
 * URL, new-tab and icon settings; it is checked as the New action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class MenuItemRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string MenuPublicId { get; set; }
        [DataMember]
        public string ParentMenuItemPublicId { get; set; }
        [DataMember]
        public string PublicId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Url { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
        [DataMember]
        public bool IsOpenNewTab { get; set; }
        [DataMember]
        public string Icon { get; set; }
        [DataMember]
        public string IconColor { get; set; }
        /// <summary>
        /// The private setter keeps the New default fixed; subclasses cannot change it.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public MenuItemRequest()
        {
            ActionName = PermissionTypeAction.New;
        }

        /// <summary>
        /// Requires the item's own public id, its menu's public id and a name.
        /// ParentMenuItemPublicId, Url and the icon fields are not checked.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId) 
                || string.IsNullOrWhiteSpace(MenuPublicId)
                || string.IsNullOrWhiteSpace(Name);
        }
    }
}
