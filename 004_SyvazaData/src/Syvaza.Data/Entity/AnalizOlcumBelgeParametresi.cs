namespace Syvaza.Data.Entity
{
    //Analiz Ölçüm Belge Parametresi Tablosu
    public class AnalizOlcumBelgeParametresi : BaseEntity
    {
        //Analiz Ölçüm Id
        public int AnalizOlcumId { get; set; }

        //Analiz Ölçüm Uid
        public string AnalizOlcumUid { get; set; }

        //Taşeron Laboratuvar Id
        public int TaseronLaboratuvarId { get; set; }

        //Taşeron Laboratuvar Uid
        public string TaseronLaboratuvarUid { get; set; }

        //Taşeron Laboratuvar
        public string TaseronLaboratuvar { get; set; }

        //MKPM Id
        public int MKPMId { get; set; }

        //MKPM Uid
        public string MKPMUid { get; set; }

        //MKPM
        public string MKPM { get; set; }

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

        //Limit Birimi Id
        public int? LimitBirimiId { get; set; }

        //Limit Birimi
        public string LimitBirimi { get; set; }

        //Değer
        public string Deger { get; set; }

        //Metot Açıklama
        public string MetotAciklama { get; set; }

        //Is Birligi Varmı
        public bool? IsbirligiVarmi { get; set; }

        //Taşeron varmı
        public bool? TaseronVarmi { get; set; }
    }
}
