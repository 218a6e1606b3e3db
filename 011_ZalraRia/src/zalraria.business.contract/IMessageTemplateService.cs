/*
 * WCF contract for message templates in which all seven operations take a MessageTemplateRequest.
 * Create, update, delete, status change and the name check return bool, a single template comes
 * back as MessageTemplateDto, and lists come back as a PagedDto from Zalbeno.Common.Models.
 */
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IMessageTemplateService
    {
        [OperationContract]
        bool CreateMessageTemplate(MessageTemplateRequest request);

        [OperationContract]
        bool UpdateMessageTemplate(MessageTemplateRequest request);

        [OperationContract]
        MessageTemplateDto GetMessageTemplate(MessageTemplateRequest request);

        [OperationContract]
        PagedDto<MessageTemplateDto> GetMessageTemplates(MessageTemplateRequest request);

        [OperationContract]
        bool DeleteMessageTemplate(MessageTemplateRequest request);

        [OperationContract]
        bool ChangeStatusMessageTemplate(MessageTemplateRequest request);

        [OperationContract]
        bool IsMessageTemplateNameExists(MessageTemplateRequest request);
    }
}
