/*
 * A closed set of 47 LimitBirimi values with keys 1 to 47. Each pairs a field with a unit text
 * such as "mg/L" or "µg/m³". The private constructor makes these fields the only instances. Many
 * texts contain non-ASCII symbols (µ, ³, ², °, ₂), so code that writes or compares them must keep
 * Unicode intact.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class LimitBirimi
        : Enumeration
    {
        private LimitBirimi(int value, string displayName) : base(value, displayName) { }

        /// <summary>
        /// Yok has key 1, while Diger sits at 32 with fifteen members after it. Neither one can be
        /// found by taking the lowest or highest key.
        /// </summary>
        public static readonly LimitBirimi Yok = new LimitBirimi(1, "Yok");
        public static readonly LimitBirimi mgl = new LimitBirimi(2, "mg/L");
        public static readonly LimitBirimi ppm = new LimitBirimi(3, "ppm");
        /// <summary>
        /// This identifier contains the micro sign µ, which C# accepts as a letter, so callers must
        /// type that exact character. By contrast, the field for key 36, whose text is "µg", is
        /// spelled ug in plain ASCII.
        /// </summary>
        public static readonly LimitBirimi µgl = new LimitBirimi(4, "µg/L");
        public static readonly LimitBirimi ppb = new LimitBirimi(5, "ppb");
        public static readonly LimitBirimi mgNm3 = new LimitBirimi(6, "mg/Nm³");
        public static readonly LimitBirimi µgm3 = new LimitBirimi(7, "µg/m³");
        public static readonly LimitBirimi mgkg = new LimitBirimi(8, "mg/kg");
        public static readonly LimitBirimi µgkg = new LimitBirimi(9, "µg/kg");
        public static readonly LimitBirimi kgsaat = new LimitBirimi(10, "kg/saat");
        public static readonly LimitBirimi ngNm3 = new LimitBirimi(11, "ng/Nm³");
        public static readonly LimitBirimi mgm2gun = new LimitBirimi(12, "mg/m²gün");
        public static readonly LimitBirimi gm2 = new LimitBirimi(13, "g/m²");
        public static readonly LimitBirimi mgm3 = new LimitBirimi(14, "mg/m³");
        public static readonly LimitBirimi Yuzde = new LimitBirimi(15, "%");
        public static readonly LimitBirimi calg = new LimitBirimi(16, "cal/g");
        public static readonly LimitBirimi kcalg = new LimitBirimi(17, "kcal/g");
        public static readonly LimitBirimi ppt = new LimitBirimi(18, "ppt");
        public static readonly LimitBirimi PtCo = new LimitBirimi(19, "Pt-Co");
        public static readonly LimitBirimi EMS100ml = new LimitBirimi(20, "(EMS)/ 100 ml");
        /// <summary>
        /// SifirC (21, "°C") and c (26, "C") are distinct members with distinct keys. Their texts
        /// differ only by the degree sign.
        /// </summary>
        public static readonly LimitBirimi SifirC = new LimitBirimi(21, "°C");
        /// <summary>
        /// The field name mg02L is spelled with the digit zero, while its text uses the letter O
        /// with a subscript two.
        /// </summary>
        public static readonly LimitBirimi mg02L = new LimitBirimi(22, "mg O₂/L");
        public static readonly LimitBirimi µscm = new LimitBirimi(23, "µs/cm");
        public static readonly LimitBirimi mscm = new LimitBirimi(24, "ms/cm");
        public static readonly LimitBirimi kcalkg = new LimitBirimi(25, "kcal/kg");
        public static readonly LimitBirimi c = new LimitBirimi(26, "C");
        public static readonly LimitBirimi msn = new LimitBirimi(27, "m/sn");
        public static readonly LimitBirimi pa = new LimitBirimi(28, "pa");
        public static readonly LimitBirimi dB = new LimitBirimi(29, "dB");
        public static readonly LimitBirimi ms2 = new LimitBirimi(30, "m/s²");
        public static readonly LimitBirimi dBA = new LimitBirimi(31, "dBA");
        public static readonly LimitBirimi Diger = new LimitBirimi(32, "Diğer");
        public static readonly LimitBirimi mLL = new LimitBirimi(33, "mL/L");
        public static readonly LimitBirimi m1 = new LimitBirimi(34, "1/m");
        public static readonly LimitBirimi mg = new LimitBirimi(35, "mg");
        public static readonly LimitBirimi ug = new LimitBirimi(36, "µg");
        public static readonly LimitBirimi NTU = new LimitBirimi(37, "NTU");
        public static readonly LimitBirimi kob100mL = new LimitBirimi(38, "kob/100 mL");
        public static readonly LimitBirimi bak100mL = new LimitBirimi(39, "bak/100 mL");
        public static readonly LimitBirimi EMSg = new LimitBirimi(40, "EMS/g");
        public static readonly LimitBirimi psu = new LimitBirimi(41, "psu");
        public static readonly LimitBirimi msm = new LimitBirimi(42, "ms/m");
        public static readonly LimitBirimi m3s = new LimitBirimi(43, "m³/s");
        public static readonly LimitBirimi pfu10litre = new LimitBirimi(44, "PFU/10 litre");
        public static readonly LimitBirimi mm = new LimitBirimi(45, "mm");
        public static readonly LimitBirimi gcm3 = new LimitBirimi(46, "g/cm³");
        /// <summary>
        /// The last key is 47. A new unit goes at 48 so that no two fields share a Value.
        /// </summary>
        public static readonly LimitBirimi m3gun = new LimitBirimi(47, "m³/gün");
    }
}
