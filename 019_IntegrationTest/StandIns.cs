using System.Configuration;
using IntegrationStandIn;
using NUnit.Framework;

namespace Syvaza.Test.Integration
{
    // The stand-ins of DYS, FBS and the facility registry, on the ports of App.config, for the whole run.
    [SetUpFixture]
    public class StandIns
    {
        public static DysStandIn Dys { get; private set; }
        public static FbsStandIn Fbs { get; private set; }
        public static TesisStandIn Tesis { get; private set; }

        [OneTimeSetUp]
        public void Start()
        {
            Dys = new DysStandIn(ConfigurationManager.AppSettings);
            Fbs = new FbsStandIn(ConfigurationManager.AppSettings);
            Tesis = new TesisStandIn(ConfigurationManager.AppSettings);
        }

        [OneTimeTearDown]
        public void Stop()
        {
            Dys?.Dispose();
            Fbs?.Dispose();
            Tesis?.Dispose();
        }
    }
}
