/*
 * Declares the WCF contract for two parallel message kinds, feedback and contact messages. Each
 * kind has a paged listing on PagedActionRequest, plus single fetch, delete and mark-as-read
 * operations keyed by ItemActionRequest.
 */
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IFeedbackService
    {

        /// <summary>
        /// Both create operations take ContactMessageRequest, so feedback and contact messages are
        /// submitted in the same request shape and differ only in which operation is called.
        /// </summary>
        [OperationContract]
        bool CreateFeedback(ContactMessageRequest request);

        [OperationContract]
        bool CreateContactMessage(ContactMessageRequest request);

        [OperationContract]
        PagedDto<FeedbackDto> GetFeedbacks(PagedActionRequest request);

        [OperationContract]
        PagedDto<ContactMessageDto> GetContactMessages(PagedActionRequest request);

        [OperationContract]
        FeedbackDto GetFeedback(ItemActionRequest request);

        [OperationContract]
        bool DeleteFeedback(ItemActionRequest request);

        [OperationContract]
        ContactMessageDto GetContactMessage(ItemActionRequest request);

        [OperationContract]
        bool DeleteContactMessage(ItemActionRequest request);

        [OperationContract]
        bool MarkFeedbackAsRead(ItemActionRequest request);

        [OperationContract]
        bool MarkContactMessageAsRead(ItemActionRequest request);

    }
}
