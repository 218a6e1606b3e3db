using System;

namespace Syvaza.Contract.Models.Dto
{
    /// <summary>
    /// Flat export row for one emission record. Every lookup is already a display string.
    /// </summary>
    public class EmisyonExportDto
    {
        public bool Aktif { get; set; }
        public string KayitNumarasi { get; set; }
        //4G-düzenlidekiBelgeNo
        public string SistemNumarasi { get; set; }
        public DateTime KayitOlusturmaTarihi { get; set; }
        public string EmisyonStatusu { get; set; }
        public string EmisyonGrubu { get; set; }
        public string OlcumNedeni { get; set; }
        public string EmisyonTipi { get; set; }
        public string EmisyonTuru { get; set; }
        public string DenetimSonucu { get; set; }
        public string Laboratuvar { get; set; }
        public string MerkezLaboratuvar { get; set; }
        //olcumyapilacaktesis
        public string OlcumYapilacakTesis { get; set; }
        //Ölçüm yapılacak tesisinadresi
        public string OlcumYapilacakTesisAdresi { get; set; }
        public string FirmaAdi { get; set; }
        public string FirmaAdresBilgisi { get; set; }
        /// <summary>
        /// TesisSorumlusu diye json dönüyor. Ad soyad TCKN vs. İl alanı NULL olabilirken TesisSorumlusu bu bilgileri tutuyor. Kod bunu oradan çekmiş şimdilik gerekliyse başka yerden de alınabilir.
        /// </summary>
        public string TesisSorumlusuKimlikBilgisi { get; set; }

        public string IlMudurlugu { get; set; }

        /// <summary>
        /// Non-nullable, so an unset measurement start or end date exports as DateTime.MinValue.
        /// </summary>
        public DateTime OlcumBaslangicTarihi { get; set; }

        public DateTime OlcumBitisTarihi { get; set; }
    }
}
