// Runs the stand-ins of the outside services the integration clients call (see DysStandIn, FbsStandIn and
// TesisStandIn), on 127.0.0.1 at the ports of IntegrationStandIn.exe.config; they run until the program is stopped.
using System;
using System.Configuration;
using System.Threading;

namespace IntegrationStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var ayarlar = ConfigurationManager.AppSettings;
            using (new DysStandIn(ayarlar))
            using (new FbsStandIn(ayarlar))
            using (new TesisStandIn(ayarlar))
            {
                Console.WriteLine($"DYS (EvrakServis, TemelServis) on http://127.0.0.1:{ayarlar["Dys.Port"]}/, FBS (Guvenlik, Kullanici, Tekillestirme, SLog) on http://127.0.0.1:{ayarlar["Fbs.Port"]}/, facility registry (Tesis, Firma) on http://127.0.0.1:{ayarlar["Tesis.Port"]}/");
                Console.WriteLine($"sign a draft: curl -d \"\" \"http://127.0.0.1:{ayarlar["Dys.Port"]}/EvrakServis/imzala?evrakId=N\"");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
