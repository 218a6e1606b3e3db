// Runs the SMTP stand-in (see SmtpServer.cs): SmtpStandIn.exe [port] [folder]; messages go to folder as .eml files.
using System;
using System.Threading;

namespace SmtpStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 2525;
            var folder = args.Length > 1 ? args[1] : "mail";
            using (var server = new SmtpServer(port, folder))
            {
                Console.WriteLine($"SMTP stand-in on {server.Host}:{server.Port}, messages in {folder}");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
