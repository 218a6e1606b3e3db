/*
 * Announcement holding a Duyuru text and a Link string.
 */
namespace Syvaza.Data.Entity
{
    public class LaboratuvarDuyuru : BaseEntity
    {
        public string Duyuru { get; set; }
        public string Link { get; set; }
    }

}
