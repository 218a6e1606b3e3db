/*
 * Flat row of strings plus one date, with no base class and no computed members. Every value,
 * statuses and types included, must arrive as ready text.
 */
using System;

namespace Syvaza.Contract.Models.Dto
{
    public class BasvuruExportDto
    {
        public string BelgeNumarasi { get; set; }
        public string BasvuruNumarasi { get; set; }
        /// <summary>
        /// BasvuruTarihi is a non-nullable DateTime, so a row built without it carries
        /// DateTime.MinValue.
        /// </summary>
        public DateTime BasvuruTarihi { get; set; }
        public string Statu { get; set; }
        public string Tip { get; set; }
        public string Laboratuvar { get; set; }
        public string LaboratuvarTuru { get; set; }
        public string DosyaSorumlusu { get; set; }
        public string AkreditasyonNumarasi { get; set; }
        public string AkreditasyonBelgeStatusu { get; set; }
        /// <summary>
        /// Location and contact details, coordinates included, are all strings, so nothing here
        /// checks their format.
        /// </summary>
        public string Il { get; set; }
        public string Ilce { get; set; }
        public string PostaKodu { get; set; }
        public string Telefon { get; set; }
        public string Faks { get; set; }
        public string DahiliNumara { get; set; }
        public string Eposta { get; set; }
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        public string WebAdresi { get; set; }
        public string AkreditasyonBelgeLinki { get; set; }
        public string Aciklama { get; set; }
    }
}
