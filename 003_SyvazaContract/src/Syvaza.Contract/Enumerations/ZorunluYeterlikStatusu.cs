/*
 * Defines seven fixed ZorunluYeterlikStatusu values that carry description and result texts in
 * addition to a number and a display name, all passed to a four-argument base constructor.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class ZorunluYeterlikStatusu : Enumeration
    {
        /// <summary>
        /// Both extra texts default to empty, so Gonderildi, Gonderilmedi, Pasif and Taslak get an
        /// empty result, and BasarisizDegerlendirildi gets an empty description.
        /// </summary>
        private ZorunluYeterlikStatusu(int value, string displayName, string description = "",string result = "") : base(value, displayName, description, result)
        {
        }

        public static readonly ZorunluYeterlikStatusu BasariliDegerlendirildi = new ZorunluYeterlikStatusu(1, "Başarılı Değerlendirildi", "Olumlu sonuçlanan", "Sonuç Başarılı");
        public static readonly ZorunluYeterlikStatusu BasarisizDegerlendirildi = new ZorunluYeterlikStatusu(2, "Başarısız Değerlendirildi", "", "Yeniden PT/LAK Katılımı Gereklidir");
        public static readonly ZorunluYeterlikStatusu Gonderildi = new ZorunluYeterlikStatusu(3, "Gönderildi", "Laboratuvarın gönder tuşuna basıldıktan sonraki statü");
        public static readonly ZorunluYeterlikStatusu Gonderilmedi = new ZorunluYeterlikStatusu(4, "Gönderilmedi", "Son bildirim tarihinin geçtiği ama laboratuvarın sonuç göndermediği durum");
        public static readonly ZorunluYeterlikStatusu Pasif = new ZorunluYeterlikStatusu(5, "Pasif", "Yanlış girilen veya herhangi bir şekilde iptal edilmesi istenilen kaydın statüsü");
        /// <summary>
        /// Its description marks Taslak as the first status after assignment, before the laboratory
        /// sends; its value is 6, so value order does not follow that sequence.
        /// </summary>
        public static readonly ZorunluYeterlikStatusu Taslak = new ZorunluYeterlikStatusu(6, "Taslak", "Atama işlemi yapıldıktan sonraki ilk statüdür. Laboratuvarın gönder tuşuna basmadan önceki hali");
        public static readonly ZorunluYeterlikStatusu DuzelticiFaaliyet = new ZorunluYeterlikStatusu(7, "Düzeltici Faaliyet", "Olumsuz sonuçlanan", "Düzeltici Faaliyet Açılması Gerekmektedir");
    }
}
