/*
 * Carries an inspection or on-site review. Its parts are the flags YerindeIncelemeMi and
 * DenetimMi, the application, laboratory and staff references, and the reason ids. A process block
 * follows with status, province, and target and actual dates.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System;

namespace Syvaza.Contract.Models.Request
{
    public class DenetimRequest : BaseRequest
    {
        //Temel bilgiler
        public bool YerindeIncelemeMi { get; set; }
        /// <summary>
        /// Nothing here stops this and YerindeIncelemeMi from both being true or both false.
        /// </summary>
        public bool DenetimMi { get; set; }
        public string Aciklama { get; set; }
        public string BasvuruNumarasi { get; set; }
        public string BasvuruUid { get; set; }
        public string DenetimNumarasi { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string DenetimUid { get; set; }
        public int IncelemeNedeniId { get; set; }
        public string IncelemeNedeni { get; set; }
        public int DenetimNedeniId { get; set; }
        public string DenetimNedeni { get; set; }

        //Denetim Süreç
        public int IncelemeDenetimStatusuId { get; set; }
        public string IncelemeDenetimStatusu { get; set; }
        public int IlId { get; set; }
        /// <summary>
        /// All four dates are non-nullable, so an unsent date arrives as DateTime.MinValue rather
        /// than null. No order between target and actual dates is enforced.
        /// </summary>
        public DateTime HedeflenenBaslangicTarihi { get; set; }
        public DateTime HedeflenenBitisTarihi { get; set; }
        public DateTime DenetimBaslangicTarihi { get; set; }
        public DateTime DenetimBitisTarihi { get; set; }

        /// <summary>
        /// Checks only Uid and Guncelleyen.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }
    }
}
