/*
 * Pairs a notification subject (BildirimKonusuId plus its text) with a group given by id, uid and
 * name; Mail is an independent per-pair flag.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class BildirimGrubuDto : BaseDto
    {
        public int BildirimKonusuId { get; set; }

        public string BildirimKonusu { get; set; }

        public int GrupId { get; set; }

        public string GrupUid { get; set; }

        public string Grup { get; set; }

        public bool Mail { get; set; }
    }
}
