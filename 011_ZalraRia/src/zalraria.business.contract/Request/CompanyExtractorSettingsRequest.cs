/*
 * Carries a company's extractor settings: a connection string and database credentials, a report
 * database connection, name and credentials, and three boolean switches. It uses the WorkFlow
 * permission action, and only PublicId is validated.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CompanyExtractorSettingsRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string ConnectionString { get; set; }

        [DataMember]
        public string DbUserName { get; set; }

        [DataMember]
        public string DbPassword { get; set; }

        [DataMember]
        public bool IsReportCreate { get; set; }

        [DataMember]
        public bool IsInstantUpdate { get; set; }

        [DataMember]
        public bool IsUserAutoPassword { get; set; }

        [DataMember]
        public string ReportConnectionString { get; set; }

        [DataMember]
        public string ReportDbName { get; set; }

        [DataMember]
        public string ReportDbUserName { get; set; }

        [DataMember]
        public string ReportDbPassword { get; set; }

        [DataMember]
        // ReSharper disable once MemberCanBePrivate.Global
        public PermissionTypeAction ActionName { get; private set; }

        public CompanyExtractorSettingsRequest()
        {
            // WorkFlow is set once here, and the private setter keeps it fixed for outside code.
            ActionName = PermissionTypeAction.WorkFlow;
        }

        /// <summary>
        /// Checks nothing but PublicId, so every connection string and credential field may be
        /// blank and the request still passes.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(PublicId);
        }
    }
}
