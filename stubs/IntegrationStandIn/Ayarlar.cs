// Settings of the integration stand-in program (stands in for DYS, the FBS sign-in services and the facility registry):
// read from IntegrationStandIn.exe.config.
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntegrationStandIn
{
    // settings of the form "a:b:c;d:e:f" (records separated by ';', fields by ':')
    public static class Ayarlar
    {
        public static List<string[]> Liste(string deger)
        {
            return (deger ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(kayit => kayit.Trim().Split(':').Select(alan => alan.Trim()).ToArray())
                .ToList();
        }
    }
}
