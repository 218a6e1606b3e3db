/*
 * Persisted channel that adds only a YazismaTipi string to BaseEntity.
 */
namespace Syvaza.Data.Entity
{
    public class YazismaKanali : BaseEntity
    {
        public string YazismaTipi { get; set; }
    }
}
