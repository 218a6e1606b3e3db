/*
 * Data access for GecmisBelgeler, with no members beyond Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class GecmisBelgelerRepository : Repository<GecmisBelgeler>
    {
        public GecmisBelgelerRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
