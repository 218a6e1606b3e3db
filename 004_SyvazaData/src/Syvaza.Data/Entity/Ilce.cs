/*
 * Standalone record, not a BaseEntity, with an Id, an Ad and an IlId.
 */
namespace Syvaza.Data.Entity
{
    public class Ilce
    {
        public int Id { get; set; }

        public string Ad { get; set; }

        public int IlId { get; set; }
    }
}
