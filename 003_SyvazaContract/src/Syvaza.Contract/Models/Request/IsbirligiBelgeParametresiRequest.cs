/*
 * Request for a cooperation entry on a certificate parameter, naming the providing and requesting
 * laboratories, the MKPM, a reference uid and table, and a usage period.
 */
using System;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class IsbirligiBelgeParametresiRequest : BaseRequest
    {
        public string Aciklama { get; set; }
        public string ReferansUid { get; set; }
        public string ReferansTablo { get; set; }
        public string MKPMUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string IsteyenLaboratuvarUid { get; set; }
        public DateTime KullanimBaslangicTarihi { get; set; }
        public DateTime KullanimBitisTarihi { get; set; }

        public bool IsNotValid()
        {
            // The usage period is not checked, so a KullanimBitisTarihi earlier than
            // KullanimBaslangicTarihi still passes.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }

    
}
