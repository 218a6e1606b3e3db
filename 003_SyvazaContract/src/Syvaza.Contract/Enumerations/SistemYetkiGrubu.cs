using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    /// <summary>
    /// Eleven authorization groups numbered 1 to 11, distinct from the permission areas in
    /// YetkiTuru, which start at 1001. Similar names carry different integers across the two sets.
    /// Admin is 1 here but YetkiTuru.Admin is 1001, and NumuneAlma is 8 here but 1010 there.
    /// Passing a value of this type where a YetkiTuru number is expected would therefore pick the
    /// wrong entry.
    /// </summary>
    public class SistemYetkiGrubu : Enumeration
    {
        private SistemYetkiGrubu(int value, string displayName) : base(value, displayName) { }

        public static readonly SistemYetkiGrubu Admin = new SistemYetkiGrubu(1, "Admin");
        public static readonly SistemYetkiGrubu Merkez = new SistemYetkiGrubu(2, "Merkez");
        public static readonly SistemYetkiGrubu Tasra = new SistemYetkiGrubu(3, "Taşra");
        public static readonly SistemYetkiGrubu Laboratuvar = new SistemYetkiGrubu(4, "Laboratuvar");
        public static readonly SistemYetkiGrubu DosyaSorumlusu = new SistemYetkiGrubu(5, "Dosya Sorumlusu");
        public static readonly SistemYetkiGrubu YeterlilikSubeMuduru = new SistemYetkiGrubu(6, "Yeterlilik Şube Müdürü");
        public static readonly SistemYetkiGrubu SubeMudurleri = new SistemYetkiGrubu(7, "Şube Müdürleri");
        public static readonly SistemYetkiGrubu NumuneAlma = new SistemYetkiGrubu(8, "Numune Alma");
        public static readonly SistemYetkiGrubu NumuneAnaliz = new SistemYetkiGrubu(9, "Numune Analiz");
        public static readonly SistemYetkiGrubu MobilNumune = new SistemYetkiGrubu(10, "Mobil Numune");
        /// <summary>
        /// LaboratuvarSubeMudurleri is the highest value, 11, so a new group would take 12.
        /// </summary>
        public static readonly SistemYetkiGrubu LaboratuvarSubeMudurleri = new SistemYetkiGrubu(11, "Laboratuvar Şube Müdürleri");
    }
}
