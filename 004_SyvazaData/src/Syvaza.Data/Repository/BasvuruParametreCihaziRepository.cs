/*
 * Repository for BasvuruParametreCihazi with no members beyond the inherited Repository<T> ones.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BasvuruParametreCihaziRepository : Repository<BasvuruParametreCihazi>
    {
        public BasvuruParametreCihaziRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
