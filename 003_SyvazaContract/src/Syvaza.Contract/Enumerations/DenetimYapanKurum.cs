/*
 * Two inspecting bodies, 1 Il and 2 Merkez. SistemYetkiGrubu also has a Merkez value, likewise 2,
 * but it is a separate type.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class DenetimYapanKurum : Enumeration
    {
        private DenetimYapanKurum(int value, string displayName) : base(value, displayName) { }

        public static readonly DenetimYapanKurum Il = new DenetimYapanKurum(1, "İl");
        public static readonly DenetimYapanKurum Merkez = new DenetimYapanKurum(2, "Merkez");
    }
}
