/*
 * Four NumuneyiAlanKurum values with keys 1 to 4, created only through the private constructor.
 * The static fields are the whole set, and each key belongs to exactly one field.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class NumuneyiAlanKurum
        : Enumeration
    {
        private NumuneyiAlanKurum(int value, string displayName) : base(value, displayName) { }

        public static readonly NumuneyiAlanKurum MobilSuveAtikSuAnalizLaboratuvari = new NumuneyiAlanKurum(1, "Mobil Su ve Atık Su Analiz Laboratuvarı");
        public static readonly NumuneyiAlanKurum IlMudurlukleri = new NumuneyiAlanKurum(2, "İl Müdürlükleri");
        public static readonly NumuneyiAlanKurum HavaKalitesiIzlemeSubeMudurlugu = new NumuneyiAlanKurum(3, "Hava Kalitesi İzleme Şube Müdürlüğü");
        public static readonly NumuneyiAlanKurum Ozel = new NumuneyiAlanKurum(4, "Diğer");
    }
}
