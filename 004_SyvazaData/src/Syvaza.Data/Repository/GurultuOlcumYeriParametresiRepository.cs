/*
 * Repository for GurultuOlcumYeriParametresi that passes the context to Repository<T> and adds
 * nothing.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class GurultuOlcumYeriParametresiRepository : Repository<GurultuOlcumYeriParametresi>
    {
        public GurultuOlcumYeriParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
