using System;

namespace Syvaza.Data.Entity
{
    //Analiz Ölçüm Tablosu
    public class AnalizOlcum : BaseEntity
    {
        //Numara
        public string Numara { get; set; }

        //Analiz Tarihi
        public DateTime AnalizTarihi { get; set; }

        //Laboratuvar Rapor Numarası
        public string LaboratuvarRaporNumarasi { get; set; }

        //Revizemi
        public bool Revize { get; set; }

        //Analiz Statüsü Id
        public int AnalizStatusuId { get; set; }

        //Analiz Statüsü
        public string AnalizStatusu { get; set; }

        //Analiz Amacı Id
        public int AnalizAmaciId { get; set; }

        //Analiz Amacı
        public string AnalizAmaci { get; set; }

        //Rapor Sonucu Id
        public int RaporSonucuId { get; set; }

        //Rapor Sonucu
        public string RaporSonucu { get; set; }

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

        //Laboratuvar Id
        public int LaboratuvarId { get; set; }

        //Laboratuvar Uid
        public string LaboratuvarUid { get; set; }

        //Laboratuvar
        public string Laboratuvar { get; set; }

        //Enlem
        public string Enlem { get; set; }

        //Boylam
        public string Boylam { get; set; }

        //Olcum Yapılacak Tesis Id
        public int OlcumYapilacakTesisId { get; set; }

        //Olcum Yapılacak Tesis
        public string OlcumYapilacakTesis { get; set; }

        //Olcum Yapılacak Tesis Adresi
        public string OlcumYapilacakTesisAdresi { get; set; }
    }
}
