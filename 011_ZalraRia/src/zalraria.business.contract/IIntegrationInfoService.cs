/*
 * Declares the WCF contract for integration info records. All seven operations, from create
 * through the key-existence check, take IntegrationInfoRequest and return IntegrationInfoResponse.
 * The request must therefore carry whatever each operation needs, and list and existence answers
 * come back in that same response type.
 */
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using System.ServiceModel;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IIntegrationInfoService
    {
        #region Integration

        [OperationContract]
        IntegrationInfoResponse CreateIntegrationInfo(IntegrationInfoRequest request);

        [OperationContract]
        IntegrationInfoResponse UpdateIntegrationInfo(IntegrationInfoRequest request);

        [OperationContract]
        IntegrationInfoResponse GetIntegrationInfo(IntegrationInfoRequest request);

        [OperationContract]
        IntegrationInfoResponse GetIntegrationInfos(IntegrationInfoRequest request);

        [OperationContract]
        IntegrationInfoResponse DeleteIntegrationInfo(IntegrationInfoRequest request);

        [OperationContract]
        IntegrationInfoResponse ChangeStatusIntegrationInfo(IntegrationInfoRequest request);

        [OperationContract]
        IntegrationInfoResponse IsIntegrationInfoKeyExists(IntegrationInfoRequest request);

        #endregion
    }
}
