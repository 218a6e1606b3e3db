/*
 * Request describing one permission entry for a user or permission group. The kind of target is
 * chosen by whichever public id is filled, and per-operation flags cover custom-object rights. The
 * request itself is checked as the New action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class PermissionRequest:BaseRequest,ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string UserPublicId { get; set; }

        [DataMember]
        public string PermissionGroupPublicId { get; set; }

        /// <summary>
        /// Nullable so that "no action" can be expressed; PermissionKind treats null here as a menu
        /// permission. It is separate from ActionName, which is the action this request is checked
        /// under.
        /// </summary>
        [DataMember]
        public PermissionTypeAction? ActionNameData { get; set; }

        [DataMember]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        public string PageLayoutPublicId { get; set; }

        [DataMember]
        public string DashboardPublicId { get; set; }

        [DataMember]
        public bool IsAllowed { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public bool IsCreateAllowed { get; set; }

        [DataMember]
        public bool IsReadAllowed { get; set; }

        [DataMember]
        public bool IsReadDocumentsAllowed { get; set; }

        [DataMember]
        public bool IsDataExportsAllowed { get; set; }

        [DataMember]
        public bool IsReadDetailAllowed { get; set; }

        [DataMember]
        public bool IsUpdateAllowed { get; set; }

        [DataMember]
        public bool IsDeleteAllowed { get; set; }

        /// <summary>
        /// Not a data member, so it is computed on every read and not written by the data contract.
        /// Targets are tested in a fixed order: dashboard, view filter, page layout, custom object.
        /// For example, with both ViewFilterPublicId and CustomObjectPublicId set, the result is
        /// ViewFilter. With none set, a non-null ActionNameData gives ActionName, and otherwise
        /// Menu.
        /// </summary>
        public PermissionKind PermissionKind
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(DashboardPublicId))
                    return PermissionKind.Dashboard;
                else if (!string.IsNullOrWhiteSpace(ViewFilterPublicId))
                    return PermissionKind.ViewFilter;
                else if (!string.IsNullOrWhiteSpace(PageLayoutPublicId))
                    return PermissionKind.PageLayout;
                else if (!string.IsNullOrWhiteSpace(CustomObjectPublicId))
                    return PermissionKind.CustomObject;
                else
                    return ActionNameData == null ? PermissionKind.Menu : PermissionKind.ActionName;
            }
        }

        [DataMember]
        public PermissionTypeAction ActionName { get; internal set; }
        
        public PermissionRequest()
        {
            ActionName = PermissionTypeAction.New;
        }
        /// <summary>
        /// Only PublicId is required; no target id or allow flag is checked.
        /// </summary>
        public bool IsNotValid()
        {
            return
                string.IsNullOrWhiteSpace(PublicId) ;
        }
    }
}
