/*
 * Holds a custom table made of a PublicId, a Name and a FormulaName, KeyValue Headers and
 * SummaryFields, and TableFormData Rows.
 */
using Zalbeno.Common.Models;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class CustomTableResponse
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FormulaName { get; set; }

        [DataMember]
        public List<KeyValue> Headers { get; set; }

        [DataMember]
        public List<TableFormData> Rows { get; set; }

        [DataMember]
        public List<KeyValue> SummaryFields { get; set; }

        /// <summary>
        /// Rows, Headers and SummaryFields start as empty lists, so a new table can be filled row
        /// by row without null checks.
        /// </summary>
        public CustomTableResponse()
        {
            Rows = new List<TableFormData>();
            Headers = new List<KeyValue>();
            SummaryFields = new List<KeyValue>();
        }
    }
}
