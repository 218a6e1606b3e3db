/*
 * Repository for BasvuruLaboratuvarCihazi that forwards the context to Repository<T> and adds no
 * members.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BasvuruLaboratuvarCihaziRepository : Repository<BasvuruLaboratuvarCihazi>
    {
        public BasvuruLaboratuvarCihaziRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
