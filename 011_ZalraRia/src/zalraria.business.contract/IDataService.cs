/*
 * Declares the WCF contract for data import, where ValidateData and ImportData take the same
 * DataImportRequest and return the same DataImportResponse.
 */
using System.ServiceModel;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IDataService
    {
        [OperationContract]
        DataImportResponse ValidateData(DataImportRequest request);

        [OperationContract]
        DataImportResponse ImportData(DataImportRequest request);
    }
}
