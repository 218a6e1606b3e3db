/*
 * Records a formula together with the exception message and inner exception message raised for it
 * in a company. ExceptionDate is kept as a string rather than a DateTime.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;

    [DataContract]
    public class FormulaErrorInfo : ZalbenoDto
    {
        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public string Formula { get; set; }

        [DataMember]
        public string ExceptionMessage { get; set; }

        [DataMember]
        public string InnerExceptionMessage { get; set; }

        [DataMember]
        public string ExceptionDate { get; set; }
    }
}
