/*
 * Describes a layout panel's placement and look: name, color, row count and order, column and row
 * spans, column display order, width and a collapsed flag, along with the items it contains.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class PagePanelResponse
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Color { get; set; }

        [DataMember]
        public int RowCount { get; set; }

        [DataMember]
        public int RowOrder { get; set; }

        [DataMember]
        public int Colspan { get; set; }

        [DataMember]
        public int Rowspan { get; set; }

        [DataMember]
        public int ColumnDisplayOrder { get; set; }

        [DataMember]
        public List<PageItemResponse> Items { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public bool IsPanelCollapsed { get; set; }

        public PagePanelResponse()
        {
            // Items starts empty. Because PageItemResponse derives from this class, each item
            // created with new also gets its own empty Items list.
            Items = new List<PageItemResponse>();
        }
    }
}
