/*
 * Sends HTML email over SMTP through the IMessageSender contract. A constructor stores the server,
 * port, SSL flag and login details once, and each Send call then opens a new SmtpClient. It picks
 * the credential form by whether a domain was given, builds one MailMessage with the HTML body,
 * optional attachments and a sender display name, and sends it synchronously. The two Send
 * overloads differ only in recipients: a single address, or lists of To, CC and BCC addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;

namespace zalraria.utils.MessageSenders
{
    public class EmailMessageSender: IMessageSender
    {
        private readonly string _sender;
        private readonly string _userName;
        private readonly string _password;
        private readonly string _domain;
        private readonly string _host;
        private readonly int _port;
        private readonly bool _enableSsl;

        /// <summary>
        /// Leaves the user name and domain null, so Send falls back to logging in with the sender
        /// address as the user name.
        /// </summary>
        public EmailMessageSender(string  sender, string password, string host, int port, bool enableSsl)
        {
            _sender = sender;
            _password = password;
            _host = host;
            _port = port;
            _enableSsl = enableSsl;

        }
        /// <summary>
        /// Setting a domain makes Send log in as userName within that domain; a blank or whitespace
        /// domain still takes the sender-address login.
        /// </summary>
        public EmailMessageSender(string sender, string userName, string password, string domain, string host, int port, bool enableSsl)
        {
            _sender = sender;
            _userName = userName;
            _password = password;
            _domain = domain;
            _host = host;
            _port = port;
            _enableSsl = enableSsl;

        }
        public void Send(string to, string subject, string htmlBody, IEnumerable<Attachment> attachments = null, string displayName = "ZalraRia Maya")
        {

                // A fresh client is made per call and disposed at the end of the using block, so
                // no connection state carries between sends.
                using (var smtpClient = new SmtpClient(_host, _port))
                {
                    // With no usable domain the sender address doubles as the login name; for
                    // example, the five-argument constructor always gives
                    // NetworkCredential(sender, password).
                    smtpClient.Credentials =  String.IsNullOrWhiteSpace(_domain) ?
                        new NetworkCredential(_sender, _password):
                        new NetworkCredential(_userName,_password,_domain);
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.EnableSsl = _enableSsl;
                    var msg = new MailMessage(new MailAddress( _sender, displayName), new MailAddress(to))
                    {
                        Subject = subject,
                        Body = htmlBody,
                        IsBodyHtml = true
                    };
                    // Null means no attachments; any given are added to the message as they are.
                    if (attachments != null)
                    {
                        foreach (Attachment attachment in attachments)
                        {
                            msg.Attachments.Add(attachment);
                        }

                    }
                    smtpClient.Send(msg);
                }

            }

        public void Send(IEnumerable<string> to, string subject, string htmlBody, IEnumerable<string> cc, IEnumerable<string> bcc, IEnumerable<Attachment> attachments = null, string displayName = "ZalraRia Maya")
        {
            // An empty recipient list is rejected as well as a null one, with the same exception
            // type.
            if(to == null || !to.Any())throw new ArgumentNullException("to");
            using (var smtpClient = new SmtpClient(_host, _port))
            {
                smtpClient.Credentials = String.IsNullOrWhiteSpace(_domain) ?
                    new NetworkCredential(_sender, _password) :
                    new NetworkCredential(_userName, _password, _domain);
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.EnableSsl = _enableSsl;
                var msg = new MailMessage()
                {
                    From = new MailAddress(_sender, displayName),
                    Subject = subject,
                    Body = htmlBody,
                    IsBodyHtml = true
                };
                foreach (string eachTo in to)
                {
                    msg.To.Add(eachTo);
                }
                // The CC and BCC lists are optional; null skips them, while the To list was
                // checked non-empty above.
                if (cc != null)
                {
                    foreach (string eachCc in cc)
                    {
                        msg.CC.Add(eachCc);
                    }

                }
                if (bcc != null)
                {
                    foreach (string eachBcc in bcc)
                    {
                        msg.Bcc.Add(eachBcc);
                    }

                }
                if (attachments != null)
                {
                    foreach (Attachment attachment in attachments)
                    {
                        msg.Attachments.Add(attachment);
                    }

                }
                // Blocks until the server accepts the message; SMTP failures surface as exceptions
                // thrown from this call.
                smtpClient.Send(msg);
            }

        }
    }

}
