/*
 * Persisted entry that refers to its ParametreGrubu by int Id and text.
 */
namespace Syvaza.Data.Entity
{
    public class Metot : BaseEntity
    {
        public int ParametreGrubuId { get; set; }
        public string ParametreGrubu { get; set; }
    }
}
