// Stand-in for the web server (IIS / xsp4) that serves the ZalraRia API site: ZalraRiaWebHost.exe [port] [site folder].
// The port defaults to the Port setting, the site folder to the folder above the bin/ this program is started from.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;
using System.Web.Hosting;

namespace ZalraRiaWebHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"];
            var site = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            Directory.SetCurrentDirectory(site);

            _site = site;
            _host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"ZalraRia API on http://127.0.0.1:{port}/ serving {site}");

            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private static string _site;
        private static SiteHost _host;

        private static void Serve(HttpListenerContext context)
        {
            try
            {
                var request = context.Request;
                var body = new MemoryStream();
                request.InputStream.CopyTo(body);
                var headers = new string[request.Headers.Count][];
                for (var i = 0; i < headers.Length; i++)
                    headers[i] = new[] { request.Headers.GetKey(i), request.Headers.Get(i) };

                SiteResponse answer;
                try
                {
                    answer = _host.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'),
                        headers, body.ToArray(), request.RemoteEndPoint.Address.ToString());
                }
                catch (AppDomainUnloadedException)
                {
                    // ASP.NET restarts the site when its files change: serve it from a new application domain
                    _host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", _site);
                    answer = _host.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'),
                        headers, body.ToArray(), request.RemoteEndPoint.Address.ToString());
                }

                var response = context.Response;
                response.StatusCode = answer.Status;
                response.StatusDescription = answer.StatusDescription;
                foreach (var header in answer.Headers)
                {
                    if (string.Equals(header[0], "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                    if (string.Equals(header[0], "Content-Type", StringComparison.OrdinalIgnoreCase)) response.ContentType = header[1];
                    else response.Headers.Add(header[0], header[1]);
                }

                // Content-Length is always recomputed from the whole buffered body, so chunked
                // responses never occur here.
                response.ContentLength64 = answer.Body.Length;
                response.OutputStream.Write(answer.Body, 0, answer.Body.Length);
                response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.Abort();
            }
        }
    }
}
