/*
 * Repository for LaboratuvarParametreCihazi entities, adding no members to Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class LaboratuvarParametreCihaziRepository : Repository<LaboratuvarParametreCihazi>
    {
        public LaboratuvarParametreCihaziRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
