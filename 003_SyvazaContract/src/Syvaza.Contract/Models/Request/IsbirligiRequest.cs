/*
 * Cooperation request between a providing and a requesting laboratory for a referenced record over
 * a usage period, with a general check and a separate check for the assignment update.
 */
using System;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class IsbirligiRequest : BaseRequest
    {
        public string Aciklama { get; set; }
        public string ReferansUid { get; set; }
        public string ReferansTablo { get; set; }
        public string LaboratuvarUid { get; set; }
        public string IsteyenLaboratuvarUid { get; set; }
        public DateTime KullanimBaslangicTarihi { get; set; }
        public DateTime KullanimBitisTarihi { get; set; }

        public bool IsNotValid()
        {
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }

        public bool IsNotValidForAtandiUpdate()
        {
            // Same as IsNotUid(LaboratuvarUid) || IsNotUid(ReferansUid) || Guncelleyen < 1. The
            // record's own Uid plays no part, so this check needs the laboratory and reference ids
            // instead.
            return (!(!Core.Helpers.StringHelper.IsNotUid(LaboratuvarUid) && !Core.Helpers.StringHelper.IsNotUid(ReferansUid)) || Guncelleyen < 1);
        }
    }
}
