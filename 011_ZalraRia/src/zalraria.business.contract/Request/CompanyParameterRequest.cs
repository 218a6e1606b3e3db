/*
 * Carries a company's settings for an update call: trade and contact details, an IP restriction,
 * database and report-database connection values, a message banner and several log switches. The
 * constructor fixes the permission action to Update. Two checks tell callers whether the
 * identifying fields are filled in, and the stricter one also requires the application name.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
	[DataContract]
	public class CompanyParameterRequest : BaseRequest, ISecureCustomAction
	{
		[DataMember]
		public string PublicId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string AppName { get; set; }

		[DataMember]
		public string Value { get; set; }

		[DataMember]
		public string TradeTitle { get; set; }

		[DataMember]
		public string Phone { get; set; }

		[DataMember]
		public string Fax { get; set; }

		/// <summary>
		/// TaxNo is an int, so it can't exceed 2,147,483,647 and keeps no leading zeros of the
		/// number it holds.
		/// </summary>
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

		[DataMember]
		public bool IsIpControl { get; set; }

		[DataMember]
		public string AcceptIpAddresses { get; set; }

		[DataMember]
		public string GoogleApiKey { get; set; }

		[DataMember]
		public string ConnectionString { get; set; }

		[DataMember]
		public string DbUserName { get; set; }

		[DataMember]
		public string DbPassword { get; set; }

		[DataMember]
		public bool IsInstantUpdate { get; set; }

		[DataMember]
		public string ReportConnectionString { get; set; }

		[DataMember]
		public string ReportDbName { get; set; }

		[DataMember]
		public string ReportDbUserName { get; set; }

		[DataMember]
		public string ReportDbPassword { get; set; }

		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public bool IsMessageOn { get; set; }

		[DataMember]
		public string ReportDbPort { get; set; }

		[DataMember]
		public bool IsFormulaErrorLogOpen { get; set; }

		[DataMember]
		public bool IsRecordLogOpen { get; set; }

		[DataMember]
		public bool IsRecordViewLogOpen { get; set; }

		[DataMember]
		public bool IsMultiUserUpdate { get; set; }

		[DataMember]
		public bool IsLabelMultiLanguage { get; set; }

		[DataMember]
		public bool IsApiLogOpen { get; set; }

		/// <summary>
		/// The setter is private, so only the constructor or the serializer assigns the action and
		/// callers can't change it.
		/// </summary>
		[DataMember]
		public PermissionTypeAction ActionName { get; private set; }

		public CompanyParameterRequest()
		{
			ActionName = PermissionTypeAction.Update;
		}

		/// <summary>
		/// Returns true when PublicId or Name is null, empty or whitespace only; for example, a
		/// Name of "  " makes the request invalid.
		/// </summary>
		public bool IsNotValid()
		{
			return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name);

		}

		/// <summary>
		/// Runs the same test as IsNotValid and adds AppName, so an update also needs the
		/// application name.
		/// </summary>
		public bool IsNotValidForUpdate()
		{
			return (string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(AppName));
		}
	}
}
