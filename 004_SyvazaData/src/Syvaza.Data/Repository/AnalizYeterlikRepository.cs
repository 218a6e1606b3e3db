/*
 * Repository for AnalizYeterlik entities; every operation is inherited from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class AnalizYeterlikRepository : Repository<AnalizYeterlik>
    {
        public AnalizYeterlikRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
