/*
 * Contract for sending an HTML message with optional attachments under a sender display name,
 * either to one address or to To, CC and BCC lists.
 */
using System.Collections.Generic;
using System.Net.Mail;

namespace zalraria.utils.MessageSenders
{
    public interface IMessageSender
    {
        void Send(string to, string subject, string htmlBody, IEnumerable<Attachment> attachments = null, string displayName = "ZalraRia Maya");
        void Send(IEnumerable<string> to, string subject, string htmlBody, IEnumerable<string> cc, IEnumerable<string> bcc, IEnumerable<Attachment> attachments = null, string displayName = "ZalraRia Maya");
    }
}
