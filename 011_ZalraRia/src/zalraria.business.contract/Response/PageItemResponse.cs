/*
 * Describes one item inside a layout panel: its id, type, height, disabled flag, field and table
 * items. Because it derives from the panel response, each item also carries every panel property,
 * including its own Items list.
 */
using zalraria.business.contract.Dto;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class PageItemResponse : PagePanelResponse
    {
        [DataMember]
        public string ItemPublicId { get; set; }

        [DataMember]
        public string ItemType { get; set; }

        [DataMember]
        public int Height { get; set; }

        [DataMember]
        public bool Disabled { get; set; }

        [DataMember]
        public FieldDto Field { get; set; }

        [DataMember]
        public List<PageTableItemResponse> TableItems { get; set; }

        public PageItemResponse()
        {
            // TableItems starts empty for objects built with new; data-contract deserialization
            // does not run constructors.
            TableItems = new List<PageTableItemResponse>();
        }
    }
}
