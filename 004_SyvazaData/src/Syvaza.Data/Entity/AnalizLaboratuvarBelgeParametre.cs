using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Syvaza.Data.Entity
{
    //Analiz Laboratuvar Belge Parametre Tablosu
    [Table("AnalizLabBelgeParametresi")]
    public class AnalizLaboratuvarBelgeParametresi : BaseEntity
    {
        //AnalizLaboratuvarUid
        public string AnalizLaboratuvarUid { get; set; }

        //Parametre Id
        public int ParametreId { get; set; }

        //Parametre Uid
        public string ParametreUid { get; set; }

        //Parametre
        public string Parametre { get; set; }

        //Laboratuvar Varsayılan Metot Id
        [Column("LabVarsayilanMetoduId")]
        public int LaboratuvarVarsayilanMetoduId { get; set; }

        //Laboratuvar Varsayılan Metot UID
        [Column("LabVarsayilanMetoduUid")]
        public string LaboratuvarVarsayilanMetoduUid { get; set; }

        //Laboratuvar Varsayılan Metot
        [Column("LabVarsayilanMetodu")]
        public string LaboratuvarVarsayilanMetodu { get; set; }

        //Limit Birimi Id
        public int LimitBirimiId { get; set; }

        //Limit Birimi
        public string LimitBirimi { get; set; }

        //Deger
        public string Deger { get; set; }

        //Orjinal
        public string Orjinal { get; set; }

        //Hava da Kuru
        public string HavadaKuru { get; set; }

        //Kuru
        public string Kuru { get; set; }

        //Dosya Sorumlusu Id
        public int DosyaSorumlusuId { get; set; }

        //Dosya Sorumlusu Uid
        public string DosyaSorumlusuUid { get; set; }

        //Dosya Sorumlusu
        public string DosyaSorumlusu { get; set; }

        //Analiz Tarihi
        public DateTime AnalizTarihi { get; set; }

        //Analizi Yapan Id
        public int AnaliziYapanId { get; set; }

        //Analizi Yapan Uid
        public string AnaliziYapanUid { get; set; }

        //Analizi Yapan
        public string AnaliziYapan { get; set; }

        //Metot Açıklama
        public string MetotAciklama { get; set; }

        //Bilgi2
        public string Bilgi2 { get; set; }

        //Bilgi3
        public string Bilgi3 { get; set; }
    }
}
