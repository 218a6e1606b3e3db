using System;

namespace Syvaza.Data.Entity
{
    //Analiz Yeterlik Tablosu
    public class AnalizYeterlik : BaseEntity
    {
        //Analiz Kayıt Numarası
        public string AnalizKayitNumarasi { get; set; }

        //Analiz Tarihi
        public DateTime AnalizTarihi { get; set; }

        //Zorunlu Yeterlik Statüsü Id
        public int ZorunluYeterlikStatusuId { get; set; }

        //Zorunlu Yeterlik Statüsü
        public string ZorunluYeterlikStatusu { get; set; }

        //Laboratuvar Id
        public int LaboratuvarId { get; set; }

        //Laboratuvar Uid
        public string LaboratuvarUid { get; set; }

        //Laboratuvar
        public string Laboratuvar { get; set; }
    }
}
