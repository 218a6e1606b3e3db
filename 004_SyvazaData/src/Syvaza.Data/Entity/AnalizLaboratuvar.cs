using System;

namespace Syvaza.Data.Entity
{
    //Analiz Laboratuvar Tablosu
    public class AnalizLaboratuvar : BaseEntity
    {
        //Numara
        public string Numara { get; set; }

        //Teslim Alma Tarihi
        public DateTime TeslimAlmaTarihi { get; set; }

        //Numune Statüsü Id
        public int NumuneStatusuId { get; set; }

        //Numune Statüsü
        public string NumuneStatusu { get; set; }

        //Numune Cinsi Id
        public int NumuneCinsiId { get; set; }

        //Numune Cinsi
        public string NumuneCinsi { get; set; }

        //Numune'nin Alınış Amacı Id
        public int NumuneninAlinisAmaciId { get; set; }

        //Numune'nin Alınış Amacı
        public string NumuneninAlinisAmaci { get; set; }

        //Laboratuvar Personeli Id
        public int LaboratuvarPersoneliId { get; set; }

        //Laboratuvar Personeli Uid
        public string LaboratuvarPersoneliUid { get; set; }

        //Laboratuvar Personeli
        public string LaboratuvarPersoneli { get; set; }
    }
}
