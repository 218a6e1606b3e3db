// Stands in for the SMTP server (mail relay) that zalraria.utils.MessageSenders.EmailMessageSender sends through,
// which cannot be had here. It listens on 127.0.0.1 only and speaks the part of SMTP that System.Net.Mail.SmtpClient
// uses (EHLO/HELO, AUTH LOGIN/PLAIN, MAIL, RCPT, DATA, RSET, NOOP, QUIT). Every message it receives is kept in
// Messages and, when a folder is given, written there as an .eml file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpStandIn
{
    public class ReceivedMessage
    {
        public string User { get; set; }
        public string From { get; set; }
        public List<string> To { get; set; }
        public string Data { get; set; }
    }

    public class SmtpServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly string _folder;
        private readonly List<ReceivedMessage> _messages = new List<ReceivedMessage>();

        public SmtpServer(int port = 0, string folder = null)
        {
            _folder = folder;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public string Host => ((IPEndPoint)_listener.LocalEndpoint).Address.ToString();

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public List<ReceivedMessage> Messages
        {
            get { lock (_messages) return new List<ReceivedMessage>(_messages); }
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, new UTF8Encoding(false)))
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                var message = new ReceivedMessage { To = new List<string>() };
                writer.WriteLine("220 localhost SMTP stand-in ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var verb = line.Split(' ')[0].ToUpperInvariant();
                    var arg = line.Length > verb.Length ? line.Substring(verb.Length + 1) : "";
                    // SMTP servers reply 503 to commands sent out of sequence; this one accepts
                    // each command at any point, for example RCPT before MAIL.
                    switch (verb)
                    {
                        case "EHLO":
                            writer.WriteLine("250-localhost");
                            // No STARTTLS is advertised, so an SmtpClient with EnableSsl set fails
                            // against this server.
                            writer.WriteLine("250 AUTH LOGIN PLAIN");
                            break;
                        case "HELO":
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "AUTH":
                            message.User = Authenticate(arg, reader, writer);
                            // Any credentials succeed: the password is read but never compared,
                            // where a relay replies 535 to wrong ones.
                            writer.WriteLine("235 Authentication successful");
                            break;
                        case "MAIL":
                            message.From = Address(arg);
                            writer.WriteLine("250 OK");
                            break;
                        case "RCPT":
                            message.To.Add(Address(arg));
                            writer.WriteLine("250 OK");
                            break;
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            message.Data = ReadData(reader);
                            Keep(message);
                            message = new ReceivedMessage { User = message.User, To = new List<string>() };
                            writer.WriteLine("250 OK queued");
                            break;
                        case "RSET":
                            message = new ReceivedMessage { User = message.User, To = new List<string>() };
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        private static string Authenticate(string arg, StreamReader reader, StreamWriter writer)
        {
            var parts = arg.Split(' ');
            if (parts[0].ToUpperInvariant() == "PLAIN")
            {
                var plain = parts.Length > 1 ? parts[1] : Ask(reader, writer, "");
                return Decode(plain).Split('\0')[1];
            }
            var user = parts.Length > 1 ? parts[1] : Ask(reader, writer, "VXNlcm5hbWU6");
            Ask(reader, writer, "UGFzc3dvcmQ6");
            return Decode(user);
        }

        private static string Ask(StreamReader reader, StreamWriter writer, string challenge)
        {
            writer.WriteLine("334 " + challenge);
            return reader.ReadLine();
        }

        private static string Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64.Trim()));
        }

        private static string Address(string arg)
        {
            var start = arg.IndexOf('<');
            var end = arg.IndexOf('>');
            return start >= 0 && end > start ? arg.Substring(start + 1, end - start - 1) : arg.Substring(arg.IndexOf(':') + 1).Trim();
        }

        private static string ReadData(StreamReader reader)
        {
            var data = new StringBuilder();
            string line;
            while ((line = reader.ReadLine()) != null && line != ".")
            {
                data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
            }
            return data.ToString();
        }

        private void Keep(ReceivedMessage message)
        {
            lock (_messages)
            {
                _messages.Add(message);
                if (_folder == null) return;
                Directory.CreateDirectory(_folder);
                File.WriteAllText(Path.Combine(_folder, $"{DateTime.Now:yyyyMMddHHmmssfff}-{_messages.Count}.eml"), message.Data);
            }
        }
    }
}
