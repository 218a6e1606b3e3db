/*
 * Defines the service contract for company-level data: members, companies, formula errors,
 * feedback and usage counts. Most operations take an ArgesetSpecialRequest, and the list reads
 * return PagedDto pages. All three company updates return UpdateCompanyResponse, each with its own
 * request type.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using System.ServiceModel;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IZalbenoService
    {
        [OperationContract]
        PagedDto<ZalraRiaMemberInfo> GetMembersInfo(ArgesetSpecialRequest request);

        [OperationContract]
        ZalraRiaCompanyInfoResponse GetCompaniesInfo(ArgesetSpecialRequest request);

        [OperationContract]
        CompanyDto GetCompanyDetail(ArgesetSpecialRequest request);

        /// <summary>
        /// Returns a byte array rather than DTOs, so the export arrives already encoded, in
        /// whatever format the implementation chooses.
        /// </summary>
        [OperationContract]
        byte[] ExportCompanies(ArgesetSpecialRequest request);

        [OperationContract]
        UpdateCompanyResponse UpdateCompanyDetail(CompanyDetailRequest request);

        [OperationContract]
        UpdateCompanyResponse UpdateCompanyMessage(CompanyMessageRequest request);

        [OperationContract]
        UpdateCompanyResponse UpdateCompanyExtractor(CompanyExtractorSettingsRequest request);

        /// <summary>
        /// Takes the same CompanyMessageRequest as UpdateCompanyMessage but only reads, returning a
        /// CompanyDto.
        /// </summary>
        [OperationContract]
        CompanyDto GetCompanyDetailForMessage(CompanyMessageRequest request);

        [OperationContract]
        PagedDto<FormulaErrorInfo> GetFormulaErrorInfo(ArgesetSpecialRequest request);

        [OperationContract]
        PagedDto<FeedbackInfo> GetFeedbackInfo(ArgesetSpecialRequest request);

        /// <summary>
        /// GetCompanies does not use ArgesetSpecialRequest: it takes a DataSummaryActionRequest and
        /// returns a PagedKeyValue.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetCompanies(DataSummaryActionRequest request);

        [OperationContract]
        PagedDto<UsageCounts> GetUsageCounts(ArgesetSpecialRequest request);
    }
}
