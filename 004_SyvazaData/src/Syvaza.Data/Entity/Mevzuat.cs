/*
 * Adds no members; it holds only what BaseEntity defines.
 */
namespace Syvaza.Data.Entity
{
    public class Mevzuat : BaseEntity
    {
    }
}
