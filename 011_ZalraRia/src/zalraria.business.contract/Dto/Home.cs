/*
 * Reports usage counts per company. Inserted and updated record counts are ints, while API usage
 * is a long, so only the API count can go past the int limit of 2,147,483,647.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;

    [DataContract]
    public class UsageCounts : ZalbenoDto
    {
        [DataMember]
        public int CompanyId { get; set; }
        [DataMember]
        public string CompanyName { get; set; }
        [DataMember]
        public int InsertedRecordCount { get; set; }
        [DataMember]
        public int UpdatedRecordCount { get; set; }
        [DataMember]
        public long ApiUsageCount { get; set; }
    }
}
