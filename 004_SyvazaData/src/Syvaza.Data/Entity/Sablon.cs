/*
 * Template record that adds only a DosyaYolu path string.
 */
namespace Syvaza.Data.Entity
{
    public class Sablon : BaseEntity
    {
        public string DosyaYolu { get; set; }
    }

}
