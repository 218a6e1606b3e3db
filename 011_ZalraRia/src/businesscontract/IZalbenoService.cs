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
        PagedDto<ZalraRiaMemberInfo> GetMembersInfo(ZalbenoSpecialRequest request);

        [OperationContract]
        ZalraRiaCompanyInfoResponse GetCompaniesInfo(ZalbenoSpecialRequest request);

        [OperationContract]
        CompanyDto GetCompanyDetail(ZalbenoSpecialRequest request);

        [OperationContract]
        byte[] ExportCompanies(ZalbenoSpecialRequest request);

        [OperationContract]
        UpdateCompanyResponse UpdateCompanyDetail(CompanyDetailRequest request);

        [OperationContract]
        UpdateCompanyResponse UpdateCompanyMessage(CompanyMessageRequest request);

        [OperationContract]
        UpdateCompanyResponse UpdateCompanyExtractor(CompanyExtractorSettingsRequest request);

        [OperationContract]
        CompanyDto GetCompanyDetailForMessage(CompanyMessageRequest request);

        [OperationContract]
        PagedDto<FormulaErrorInfo> GetFormulaErrorInfo(ZalbenoSpecialRequest request);

        [OperationContract]
        PagedDto<FeedbackInfo> GetFeedbackInfo(ZalbenoSpecialRequest request);

        [OperationContract]
        PagedKeyValue GetCompanies(DataSummaryActionRequest request);

        [OperationContract]
        PagedDto<UsageCounts> GetUsageCounts(ZalbenoSpecialRequest request);
    }
}
