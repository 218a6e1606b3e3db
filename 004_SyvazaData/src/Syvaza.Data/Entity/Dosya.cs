/*
 * File record that adds a DosyaYolu path string and a Tur text to the base fields.
 */
namespace Syvaza.Data.Entity
{
    public class Dosya : BaseEntity
    {
        public string DosyaYolu { get; set; }
        public string Tur { get; set; }
    }
}
