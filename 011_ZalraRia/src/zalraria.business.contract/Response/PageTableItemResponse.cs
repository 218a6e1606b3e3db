/*
 * Describes one column of a page table through two public ids, a Name, a ColumnDisplayOrder
 * position, a Width, an Align string and an attached FieldDto. It stands alone and has no Status
 * or Message.
 */
using zalraria.business.contract.Dto;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class PageTableItemResponse
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string ItemPublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int ColumnDisplayOrder { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public string Align { get; set; }

        [DataMember]
        public FieldDto Field { get; set; }
    }
}
