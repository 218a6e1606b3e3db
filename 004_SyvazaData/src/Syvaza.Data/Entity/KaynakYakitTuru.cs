/*
 * Pairs a Kaynak, by id, text and uid, with one YakitTuru id and text.
 */
namespace Syvaza.Data.Entity
{
    public class KaynakYakitTuru : BaseEntity
    {
        public int KaynakId { get; set; }
        public string Kaynak { get; set; }
        public string KaynakUid { get; set; }

        public int YakitTuruId { get; set; }
        public string YakitTuru { get; set; }
    }
}
