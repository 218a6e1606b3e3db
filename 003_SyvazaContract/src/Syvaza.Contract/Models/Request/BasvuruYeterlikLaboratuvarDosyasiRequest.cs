/*
 * Links an uploaded file to an application by its uid and by file-type id and name.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruYeterlikLaboratuvarDosyasiRequest :BaseRequest
    {
        //Temel bilgiler
        public string BasvuruUid { get; set; }
        public int DosyaTuruId { get; set; }
        public string DosyaTuru { get; set; }
        public string Aciklama { get; set; }
        public string DosyaUid { get; set; }

        /// <summary>
        /// Ignores BasvuruUid and DosyaUid; only Uid and a positive Guncelleyen are required.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }


    }
}
