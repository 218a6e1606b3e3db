/*
 * Repository for Dosya, with all behavior inherited from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class DosyaRepository : Repository<Dosya>
    {
        public DosyaRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
