/*
 * Pairs a BildirimKonusu with a Grup, and uses the Mail flag to mark whether that group gets mail.
 */
namespace Syvaza.Data.Entity
{
    public class BildirimGrubu : BaseEntity
    {
        public int BildirimKonusuId { get; set; }
        public string BildirimKonusu { get; set; }
        public int GrupId { get; set; }
        public string GrupUid { get; set; }
        public string Grup { get; set; }

        public bool Mail { get; set; }
    }

}
