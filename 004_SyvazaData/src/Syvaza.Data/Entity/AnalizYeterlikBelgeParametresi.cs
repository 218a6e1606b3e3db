using System;

namespace Syvaza.Data.Entity
{
    //Analiz Yeterlik Belge Parametresi
    public class AnalizYeterlikBelgeParametresi : BaseEntity
    {
        //Analiz Kayıt Numarası
        public string AnalizKayitNumarasi { get; set; }

        //Analiz Yeterlik Uid
        public string AnalizYeterlikUid { get; set; }

        //Analiz Tarihi
        public DateTime AnalizTarihi { get; set; }

        //Laboratuvar Id
        public int LaboratuvarId { get; set; }

        //Laboratuvar Uid
        public string LaboratuvarUid { get; set; }

        //Laboratuvar
        public string Laboratuvar { get; set; }

        //Mevzuat Id
        public int MevzuatId { get; set; }

        //Mevzuat Uid
        public string MevzuatUid { get; set; }

        //Mevzuat
        public string Mevzuat { get; set; }

        //Kapsam Id
        public int KapsamId { get; set; }

        //Kapsam Uid
        public string KapsamUid { get; set; }

        //Kapsam
        public string Kapsam { get; set; }

        //Parametre Id
        public int ParametreId { get; set; }

        //Parametre Uid
        public string ParametreUid { get; set; }

        //Parametre
        public string Parametre { get; set; }

        //Metot Id
        public int MetotId { get; set; }

        //Metot Uid
        public string MetotUid { get; set; }

        //Metot
        public string Metot { get; set; }

        //Değer
        public string Deger { get; set; }

        //Limit Birimi Id
        public int LimitBirimiId { get; set; }

        //Limit Birimi
        public string LimitBirimi { get; set; }

        //Dedeksiyon Limiti
        public bool DedeksiyonLimit { get; set; }

        //Metot Açıklama
        public string MetotAciklama { get; set; }
    }
}
