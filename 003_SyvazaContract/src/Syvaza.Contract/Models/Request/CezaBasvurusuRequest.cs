/*
 * Carries a penalty application. It holds the process number, date, user and laboratory, the
 * reporting provincial directorate or laboratory, an inspection reference, and the penalty score
 * lines as CezaBasvurusuPuaniDto items.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System;
using System.Collections.Generic;

namespace Syvaza.Contract.Models.Request
{
    public class CezaBasvurusuRequest : BaseRequest
    {
        public string CezaIslemNumarasi { get; set; }
        public DateTime BasvuruTarihi { get; set; }
        public string KullaniciUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string SikayetiBildirenIlMudurluguUid { get; set; }
        public string SikayetiBildirenLaboratuvarUid { get; set; }
        public string DenetimNumarasiUid { get; set; }
        public string Aciklama { get; set; }
        public List<CezaBasvurusuPuaniDto> CezaPuanlari { get; set; }

        /// <summary>
        /// Starts CezaPuanlari as an empty list so callers can add items without a null check; the
        /// public setter can still replace it with null.
        /// </summary>
        public CezaBasvurusuRequest()
        {
            CezaPuanlari = new List<CezaBasvurusuPuaniDto>();
        }

        /// <summary>
        /// The score list is not checked, so an application with no scores passes.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }

    }
}
