/*
 * Permission row that gives a Grup, by id, uid and text, one YetkiTuru and one YetkiEylemi, each
 * as an id and text.
 */
namespace Syvaza.Data.Entity
{
    public class Yetki : BaseEntity
    {
        public int GrupId { get; set; }
        public string GrupUid { get; set; }
        public string Grup { get; set; }

        public int YetkiTuruId { get; set; }
        public string YetkiTuru { get; set; }

        public int YetkiEylemiId { get; set; }
        public string YetkiEylemi { get; set; }
    }
}
