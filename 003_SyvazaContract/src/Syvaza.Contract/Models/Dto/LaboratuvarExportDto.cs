/*
 * Export row describing one laboratory: name, accreditation fields, address and contact columns,
 * coordinates and an Aktif flag. All values are text except the two nullable document dates and
 * the bool.
 */
namespace Syvaza.Contract.Models.Dto
{
    public class LaboratuvarExportDto
    {
        public string Ad { get; set; }
        public string DosyaSorumlusu { get; set; }
        public string AkreditasyonBelgeLinki { get; set; }
        /// <summary>
        /// Both dates are nullable, so a missing date exports as null rather than
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime? BelgeBaslangicTarihi { get; set; }
        public System.DateTime? BelgeBitisTarihi { get; set; }
        public string AkreditasyonNumarasi { get; set; }
        public string LaboratuvarTuru { get; set; }
        public string AkreditasyonBelgeStatusu { get; set; }
        public string SonAkreditasyonIslemi { get; set; }
        public string Aciklama { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        public string Adres { get; set; }
        public string PostaKodu { get; set; }
        public string Telefon { get; set; }
        public string Faks { get; set; }
        public string DahiliNumara { get; set; }
        public string Eposta { get; set; }
        public string WebAdresi { get; set; }
        public string Enlem { get; set; }
        /// <summary>
        /// Enlem and Boylam are strings, so coordinates pass through exactly as stored, not as
        /// numbers.
        /// </summary>
        public string Boylam { get; set; }
        public bool Aktif { get; set; }
    }
}
