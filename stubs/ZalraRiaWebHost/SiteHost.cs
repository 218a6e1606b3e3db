// Part of the web server stand-in (see Program.cs): runs inside the site's ASP.NET application domain and hands each
// request to HttpRuntime through a worker request holding the verb, headers and body, collecting status, headers and body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace ZalraRiaWebHost
{
    /// <summary>
    /// Runs each request inside the site's application domain and waits for EndOfRequest before
    /// returning status, headers and body together as one serializable object.
    /// </summary>
    [Serializable]
    public class SiteResponse
    {
        public int Status { get; set; }
        public string StatusDescription { get; set; }
        public List<string[]> Headers { get; set; }
        public byte[] Body { get; set; }
    }

    public class SiteHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public SiteResponse Process(string verb, string path, string query, string[][] headers, byte[] body, string remoteAddress)
        {
            var request = new WorkerRequest(verb, path, query, headers, body, remoteAddress);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne();
            return request.Response;
        }

        private class WorkerRequest : SimpleWorkerRequest
        {
            private readonly string _verb;
            private readonly string _path;
            private readonly string _query;
            private readonly string[][] _headers;
            private readonly byte[] _body;
            private readonly string _remoteAddress;
            private readonly MemoryStream _output = new MemoryStream();

            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public readonly SiteResponse Response = new SiteResponse { Status = 200, StatusDescription = "OK", Headers = new List<string[]>() };

            public WorkerRequest(string verb, string path, string query, string[][] headers, byte[] body, string remoteAddress)
                : base(path.TrimStart('/'), query, TextWriter.Null)
            {
                _verb = verb;
                _path = path;
                _query = query;
                _headers = headers;
                _body = body;
                _remoteAddress = remoteAddress;
            }

            public override string GetHttpVerbName() => _verb;
            /// <summary>
            /// The version is always HTTP/1.1 here, whatever the client sent, unlike IIS, which
            /// reports the request's own version.
            /// </summary>
            public override string GetHttpVersion() => "HTTP/1.1";
            public override string GetUriPath() => _path;
            public override string GetFilePath() => _path;
            public override string GetPathInfo() => "";
            public override string GetRawUrl() => _query.Length == 0 ? _path : _path + "?" + _query;
            public override string GetRemoteAddress() => _remoteAddress;

            public override string GetKnownRequestHeader(int index) => GetUnknownRequestHeader(GetKnownRequestHeaderName(index));

            public override string GetUnknownRequestHeader(string name) =>
                _headers.FirstOrDefault(x => string.Equals(x[0], name, StringComparison.OrdinalIgnoreCase))?[1];

            public override string[][] GetUnknownRequestHeaders() =>
                _headers.Where(x => GetKnownRequestHeaderIndex(x[0]) < 0).ToArray();

            public override byte[] GetPreloadedEntityBody() => _body;
            public override int GetPreloadedEntityBodyLength() => _body.Length;
            public override bool IsEntireEntityBodyIsPreloaded() => true;
            public override int ReadEntityBody(byte[] buffer, int size) => 0;

            public override void SendStatus(int statusCode, string statusDescription)
            {
                Response.Status = statusCode;
                Response.StatusDescription = statusDescription;
            }

            public override void SendKnownResponseHeader(int index, string value) =>
                Response.Headers.Add(new[] { GetKnownResponseHeaderName(index), value });

            public override void SendUnknownResponseHeader(string name, string value) =>
                Response.Headers.Add(new[] { name, value });

            public override void SendResponseFromMemory(byte[] data, int length) => _output.Write(data, 0, length);

            public override void SendResponseFromMemory(IntPtr data, int length)
            {
                var bytes = new byte[length];
                Marshal.Copy(data, bytes, 0, length);
                _output.Write(bytes, 0, length);
            }

            public override void SendResponseFromFile(string filename, long offset, long length)
            {
                using (var file = File.OpenRead(filename))
                {
                    file.Seek(offset, SeekOrigin.Begin);
                    var bytes = new byte[length];
                    file.Read(bytes, 0, bytes.Length);
                    _output.Write(bytes, 0, bytes.Length);
                }
            }

            /// <summary>
            /// Nothing is sent on flush, so output leaves only when the request ends, whereas IIS
            /// sends flushed output to the client at once.
            /// </summary>
            public override void FlushResponse(bool finalFlush)
            {
            }

            public override void EndOfRequest()
            {
                Response.Body = _output.ToArray();
                Done.Set();
            }
        }
    }
}
