/*
 * Defines a company record for data-contract serialization, where only members marked DataMember
 * are written and read. Its members cover identity, contact and tax data, contract and user
 * counts, feature switches, and two separate sets of database settings: a general set and a report
 * set. Members inherited from BaseDto follow that type's own serialization rules.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class CompanyDto : BaseDto
    {
        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public string Url { get; set; }
        [DataMember]
        public string Language { get; set; }
        [DataMember]
        public string AppName { get; set; }
        [DataMember]
        public string ImageUrl { get; set; }
        [DataMember]
        public string TradeTitle { get; set; }
        [DataMember]
        public string Phone { get; set; }
        [DataMember]
        public string Fax { get; set; }
        [DataMember]
        public int TaxNo { get; set; }
        [DataMember]
        public string TaxOffice { get; set; }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string County { get; set; }
        [DataMember]
        public string Address { get; set; }
        /// <summary>
        /// Nullable, so a company with no contract start date serializes as null rather than as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? ContractStartDate { get; set; }
        /// <summary>
        /// StartUserCount and CurrentUserCount are independent settable ints, so any limit between
        /// them has to be enforced by callers.
        /// </summary>
        [DataMember]
        public int StartUserCount { get; set; }
        [DataMember]
        public int CurrentUserCount { get; set; }
        [DataMember]
        public string ContactPerson { get; set; }
        [DataMember]
        public string ContactPersonEmail { get; set; }
        [DataMember]
        public string ContactPersonTel { get; set; }
        /// <summary>
        /// A decimal keeps prices exact in base ten, so 12.10 stays 12.10 instead of picking up
        /// binary rounding as a double would.
        /// </summary>
        [DataMember]
        public decimal UnitPriceOfUser { get; set; }
        [DataMember]
        public string RegisterType { get; set; }
        /// <summary>
        /// This is three-state: null means not set, which is distinct from false. AcceptIpAddresses
        /// below is a single string, so the format of several addresses inside it is left to
        /// whoever fills it.
        /// </summary>
        [DataMember]
        public bool? IsIpControl { get; set; }
        [DataMember]
        public string AcceptIpAddresses { get; set; }
        [DataMember]
        public string GoogleApiKey { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public bool IsMessageOn { get; set; }
        [DataMember]
        public string ConnectionString { get; set; }
        [DataMember]
        public string DbUserName { get; set; }
        [DataMember]
        public string DbPassword { get; set; }
        /// <summary>
        /// Nullable like IsIpControl. The switches that follow are plain bools, so they read false
        /// when not set.
        /// </summary>
        [DataMember]
        public bool? IsReportCreate { get; set; }
        [DataMember]
        public bool IsInstantUpdate { get; set; }
        [DataMember]
        public bool IsUserAutoPassword { get; set; }
        [DataMember]
        public bool IsRecordViewLogOpen { get; set; }
        [DataMember]
        public bool IsMultiUserUpdate { get; set; }
        [DataMember]
        public bool IsLabelMultiLanguage { get; set; }

        /// <summary>
        /// The report database settings are kept apart from ConnectionString, DbUserName and
        /// DbPassword above. ReportDbPort is a string, not a number.
        /// </summary>
        [DataMember]
        public string ReportConnectionString { get; set; }
        [DataMember]
        public string ReportDbName { get; set; }
        [DataMember]
        public string ReportDbUserName { get; set; }
        [DataMember]
        public string ReportDbPassword { get; set; }

        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string ReportDbPort { get; set; }

        [DataMember]
        public bool IsFormulaErrorLogOpen { get; set; }

        [DataMember]
        public bool IsApiLogOpen { get; set; }
        [DataMember]
        public bool IsRecordLogOpen { get; set; }
    }
}
