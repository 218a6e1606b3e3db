/*
 * Carries a page layout for one custom object, including its panels and button toggles, with the
 * action fixed to Update.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.business.contract.Response;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class PageLayoutRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public int RowCount { get; set; }

        [DataMember]
        public bool IsMain { get; set; }

        [DataMember]
        public bool IsFormTemplateButtonActive { get; set; }

        [DataMember]
        public bool IsDeleteButtonActive { get; set; }

        [DataMember]
        public bool IsEditButtonActive { get; set; }

        [DataMember]
        public bool IsHistoryButtonActive { get; set; }

        /// <summary>
        /// Uses the PagePanelResponse type for each panel; the constructor starts it as an empty
        /// list.
        /// </summary>
        [DataMember]
        public List<PagePanelResponse> Panels { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public PageLayoutRequest()
        {
            Panels = new List<PagePanelResponse>();
            ActionName = PermissionTypeAction.Update;
        }

        /// <summary>
        /// Only CustomObjectPublicId is required, so a blank PublicId or Name and a RowCount of 0
        /// still pass.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(CustomObjectPublicId);
        }
    }
}
