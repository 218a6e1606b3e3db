// Replaces the SOAP 1.1 endpoints of the outside services (asmx and WCF basicHttpBinding): an HttpListener on
// 127.0.0.1 that reads each envelope, finds the operation (the SOAPAction's last part, else the body's first element)
// and answers with the body its handler gives (in the namespace of the request's body element, as the client wrote
// it), or with a SOAP fault. Plain GET/POST calls go to the plain handlers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace IntegrationStandIn
{
    public class SoapServer : IDisposable
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly Dictionary<string, XmlSerializer> Serializers = new Dictionary<string, XmlSerializer>();

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Func<XElement, object>> _operations = new Dictionary<string, Func<XElement, object>>();
        private readonly Dictionary<string, Func<HttpListenerRequest, string>> _plain = new Dictionary<string, Func<HttpListenerRequest, string>>();
        private readonly Thread _thread;

        public SoapServer(int port, params string[] paths)
        {
            foreach (var path in paths)
                _listener.Prefixes.Add($"http://127.0.0.1:{port}/{path}/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        // operation: body of the request (its first element) => the response body element(s)
        public void Operation(string name, Func<XElement, object> handler) => _operations[name] = handler;

        // a plain HTTP call to /path/name?query, answered with text
        public void Plain(string name, Func<HttpListenerRequest, string> handler) => _plain[name] = handler;

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var status = 200;
            string text;
            var contentType = "text/xml; charset=utf-8";
            try
            {
                var last = context.Request.Url.Segments[context.Request.Url.Segments.Length - 1].Trim('/');
                if (_plain.TryGetValue(last, out var plain))
                {
                    contentType = "text/plain; charset=utf-8";
                    text = plain(context.Request);
                }
                else
                {
                    XDocument request;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        request = XDocument.Load(reader);
                    var body = request.Root.Element(Soap + "Body").Elements().First();
                    var action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                    var name = action.Length > 0 ? action.Substring(action.LastIndexOf('/') + 1) : body.Name.LocalName;
                    if (!_operations.TryGetValue(name, out var operation))
                        throw new FaultException("Bilinmeyen işlem: " + name);
                    text = Envelope(operation(body));
                }
            }
            catch (FaultException e)
            {
                status = 500;
                text = Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message)));
            }
            catch (Exception e)
            {
                status = 500;
                text = Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message)));
            }
            var bytes = Encoding.UTF8.GetBytes(text);
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (ObjectDisposedException)
            {
                // answered by the listener itself (a request it refused) or left by the client
            }
            catch (HttpListenerException)
            {
            }
        }

        private static string Envelope(object body)
        {
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body))).ToString(SaveOptions.DisableFormatting);
        }

        // XmlSerializer types (asmx and Java-style WCF proxies) under the element name the message gives them
        // (through text: readers and writers over XElement do not take base64 content)
        public static T Read<T>(XElement element)
        {
            using (var reader = new StringReader(element.ToString()))
                return (T)Serializer(typeof(T), element.Name).Deserialize(reader);
        }

        public static XElement Write<T>(T value, XName name)
        {
            var text = new StringWriter();
            Serializer(typeof(T), name).Serialize(text, value);
            return XElement.Parse(text.ToString());
        }

        // DataContract types (.NET WCF services)
        public static T ReadContract<T>(XElement element)
        {
            using (var reader = XmlReader.Create(new StringReader(element.ToString())))
                return (T)new DataContractSerializer(typeof(T), element.Name.LocalName, element.Name.NamespaceName).ReadObject(reader);
        }

        public static XElement WriteContract<T>(T value, XName name)
        {
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text))
                new DataContractSerializer(typeof(T), name.LocalName, name.NamespaceName).WriteObject(writer, value);
            return XElement.Parse(text.ToString());
        }

        private static XmlSerializer Serializer(Type type, XName name)
        {
            lock (Serializers)
            {
                var key = type.FullName + " " + name;
                if (!Serializers.TryGetValue(key, out var serializer))
                    Serializers[key] = serializer = new XmlSerializer(type, new XmlRootAttribute(name.LocalName) { Namespace = name.NamespaceName });
                return serializer;
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    public class FaultException : Exception
    {
        public FaultException(string message) : base(message)
        {
        }
    }
}
