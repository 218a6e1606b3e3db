/*
 * Hosts a throwaway ASP.NET application in a temp folder and runs service methods inside it across
 * the AppDomain boundary. On first use, Current builds the folder: bin is copied from the test
 * output, and Web.config is the test config with the test connection string. It then returns a
 * proxy to a WebSite created in the new domain. Dys and Tesisler run on that side, each with a new
 * SyvazaDbContext and services built by Service. Returning null from InitializeLifetimeService
 * keeps the remote object alive for the whole run.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;
using Syvaza.Business.Integration.DYS;
using Syvaza.Business.Integration.FBS;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data;

namespace Syvaza.Test.Integration
{
    // DYSIntegrationService runs in the web application (it maps /App_Data/Files/ through the request): the calls are
    // made inside an ASP.NET application domain whose site folder holds bin/, Web.config and App_Data/Files/.
    public class WebSite : MarshalByRefObject
    {
        private static WebSite _site;

        public static string Folder { get; private set; }

        /// <summary>
        /// Reading Current first makes sure the site exists, so Folder is set before it is
        /// combined.
        /// </summary>
        public static string Files => Path.Combine(Current == null ? null : Folder, "App_Data", "Files");

        public static WebSite Current
        {
            get
            {
                if (_site != null)
                    return _site;
                // A new Guid-named folder each time the site is built, so separate runs share no
                // files.
                Folder = Path.Combine(Path.GetTempPath(), "syvaza-site-" + Guid.NewGuid().ToString("N"));
                var bin = Directory.CreateDirectory(Path.Combine(Folder, "bin")).FullName;
                Directory.CreateDirectory(Path.Combine(Folder, "App_Data", "Files"));
                foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                    File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
                var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                // Only the SyvazaDbContext entry is rewritten, to the connection string this
                // process holds. First throws if the config has no such entry.
                config.Descendants("add").First(e => (string)e.Attribute("name") == "SyvazaDbContext")
                    .SetAttributeValue("connectionString", ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString);
                config.Save(Path.Combine(Folder, "Web.config"));
                // CreateApplicationHost loads WebSite from the copied bin in a new domain. _site
                // keeps the proxy, so later calls reuse that domain.
                return _site = (WebSite)ApplicationHost.CreateApplicationHost(typeof(WebSite), "/", Folder);
            }
        }

        // a DYSIntegrationService method, called as in a request of the web application
        public object Dys(string method, params object[] arguments)
        {
            // A request for default.aspx, with its output discarded, gives HttpContext.Current to
            // code that maps paths through the request.
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("default.aspx", "", TextWriter.Null));
            using (var context = new SyvazaDbContext())
                return typeof(DYSIntegrationService).GetMethod(method).Invoke(Service(typeof(DYSIntegrationService), context), arguments);
        }

        // a facility lookup of FBSIntegrationService in the web application (where the asmx client reads its address
        // from Web.config): "name;province;facility id" of each facility found
        public string[] Tesisler(string method, decimal tesisId, string vergiNo)
        {
            using (var context = new SyvazaDbContext())
            {
                var service = (FBSIntegrationService)Service(typeof(FBSIntegrationService), context);
                var response = (TesisResponse)typeof(FBSIntegrationService).GetMethod(method).Invoke(service, new object[] { new TesisRequest { TesisId = tesisId, VergiNo = vergiNo } });
                // When Item is null, Items is read instead, so a response with neither set would
                // throw here.
                return (response.Item != null ? new[] { response.Item } : response.Items.ToArray()).Select(x => x.Ad + ";" + x.IlAdi + ";" + x.TesisId).ToArray();
            }
        }

        private static object Service(Type type, SyvazaDbContext context)
        {
            // The service must have exactly one public constructor. Each of its parameter types
            // must offer a constructor taking the context, otherwise Single or CreateInstance
            // throws.
            var constructor = type.GetConstructors().Single();
            return constructor.Invoke(constructor.GetParameters().Select(p => Activator.CreateInstance(p.ParameterType, context)).ToArray());
        }

        public override object InitializeLifetimeService() => null;
    }
}
