/*
 * Declares the WCF contract for form templates. Every operation returns a FormTemplateResponse,
 * including delete, status change, the name check and reordering, so results and outcomes travel
 * in that one type instead of a bool or a DTO. FormTemplateActionRequest drives changes and the
 * plain listings, FormTemplateRequest drives single fetch, by-custom-object listing and
 * ProcessTemplate, and reordering has its own ChangeFormTemplateOrderRequest.
 */
using System.ServiceModel;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IFormTemplateService
    {
        /// <summary>
        /// Every parameter here is named actionRequest. WCF puts parameter names into the message
        /// wrapper by default, so renaming one changes what clients must send.
        /// </summary>
        [OperationContract]
        FormTemplateResponse CreateFormTemplate(FormTemplateActionRequest actionRequest);

        [OperationContract]
        FormTemplateResponse UpdateFormTemplate(FormTemplateActionRequest actionRequest);

        [OperationContract]
        FormTemplateResponse GetFormTemplate(FormTemplateRequest actionRequest);

        [OperationContract]
        FormTemplateResponse GetFormTemplates(FormTemplateActionRequest actionRequest);

        [OperationContract]
        FormTemplateResponse GetFormTemplatesWithIsActive(FormTemplateActionRequest actionRequest);

        [OperationContract]
        FormTemplateResponse GetFormTemplatesByCustomObject(FormTemplateRequest actionRequest);

        [OperationContract]
        FormTemplateResponse DeleteFormTemplate(FormTemplateActionRequest actionRequest);

        [OperationContract]
        FormTemplateResponse ChangeStatusFormTemplate(FormTemplateActionRequest actionRequest);

        [OperationContract]
        FormTemplateResponse IsFormTemplateNameExists(FormTemplateActionRequest actionRequest);

        [OperationContract]
        FormTemplateResponse ProcessTemplate(FormTemplateRequest actionRequest);

        [OperationContract]
        FormTemplateResponse ChangeOrder(ChangeFormTemplateOrderRequest actionRequest);
    }
}
