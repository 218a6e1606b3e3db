/*
 * Request body derived from BaseRequest for one message. It holds sender uids and names, the text,
 * an attached file uid and name, and a numeric kind.
 */
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class YazismaMesajlariRequest : BaseRequest
    {
        public string YazismaKanaliUid { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneliAdi { get; set; }
        public string KullaniciUid { get; set; }
        public string KullaniciAdi { get; set; }
        public string Mesaj { get; set; }
        public string DosyaUid { get; set; }
        public string DosyaAdi { get; set; }
        /// <summary>
        /// YazismaTuru is a bare int with no enumeration lookup in this class, so 0 is what an
        /// unset value reads as.
        /// </summary>
        public int YazismaTuru { get; set; }

        /// <summary>
        /// True when Uid fails the uid check or Guncelleyen is below 1. Mesaj itself is not
        /// checked, so an empty message passes.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
        }
    }
}
