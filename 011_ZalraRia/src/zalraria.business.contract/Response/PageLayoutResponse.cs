/*
 * Describes a page layout for a custom object: its name, row count, main flag, four button
 * switches and a list of panels. The items held by those panels themselves extend the panel type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class PageLayoutResponse
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long CustomObjectId { get; set; }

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

        [DataMember]
        public List<PagePanelResponse> Panels { get; set; }

        public PageLayoutResponse()
        {
            // Panels starts as an empty list only for objects created with new, because
            // data-contract deserialization does not run constructors.
            Panels = new List<PagePanelResponse>();
        }
    }
}
