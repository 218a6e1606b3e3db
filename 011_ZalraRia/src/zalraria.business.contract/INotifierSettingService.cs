/*
 * WCF contract for notifier settings in which all seven operations take a NotifierSettingRequest
 * and return a NotifierSettingResponse. Even IsNotifierSettingKeyExists returns that response
 * rather than a bool, so its answer, like every status or result, has to be read from the response
 * object.
 */
using System.ServiceModel;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface INotifierSettingService
    {
        [OperationContract]
        NotifierSettingResponse CreateNotifierSetting(NotifierSettingRequest request);

        [OperationContract]
        NotifierSettingResponse UpdateNotifierSetting(NotifierSettingRequest request);

        [OperationContract]
        NotifierSettingResponse GetNotifierSetting(NotifierSettingRequest request);

        [OperationContract]
        NotifierSettingResponse GetNotifierSettings(NotifierSettingRequest request);

        [OperationContract]
        NotifierSettingResponse DeleteNotifierSetting(NotifierSettingRequest request);

        [OperationContract]
        NotifierSettingResponse ChangeStatusNotifierSetting(NotifierSettingRequest request);

        [OperationContract]
        NotifierSettingResponse IsNotifierSettingKeyExists(NotifierSettingRequest request);
    }
}
