/*
 * Extends the company parameter request with contract details: a start date that may be null, an
 * initial user count, a contact person's name, email and phone, a per-user unit price and a
 * registration type.
 */
using zalraria.utils;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CompanyDetailRequest : CompanyParameterRequest
    {
        [DataMember]
        public DateTime? ContractStartDate { get; set; }

        [DataMember]
        public int StartUserCount { get; set; }

        [DataMember]
        public string ContactPerson { get; set; }

        [DataMember]
        public string ContactPersonEmail { get; set; }

        [DataMember]
        public string ContactPersonTel { get; set; }

        [DataMember]
        public decimal UnitPriceOfUser { get; set; }

        [DataMember]
        public string RegisterType { get; set; }
    }
}
