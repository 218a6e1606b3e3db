/*
 * WCF contract for messages in which every operation takes the same MessageRequest, so the
 * implementation decides which of its fields each call reads. All but GetUnreadMessagesCount
 * return a MessageResponse; that one returns a MessageCountResponse.
 */
using System.ServiceModel;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IMessageService
    {
        [OperationContract]
        MessageResponse CreateMessage(MessageRequest request);

        [OperationContract]
        MessageResponse GetMessage(MessageRequest request);

        [OperationContract]
        MessageResponse GetMessages(MessageRequest request);

        [OperationContract]
        MessageResponse DeleteMessage(MessageRequest request);

        [OperationContract]
        MessageResponse MarkAsRead(MessageRequest request);

        [OperationContract]
        MessageResponse MarkAsUnRead(MessageRequest request);

        [OperationContract]
        MessageResponse MarkAllAsRead(MessageRequest request);

        [OperationContract]
        MessageCountResponse GetUnreadMessagesCount(MessageRequest request);
    }
}
