/*
 * Data access for LaboratuvarPersoneliUnvani; the constructor only passes the context to
 * Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class LaboratuvarPersoneliUnvaniRepository : Repository<LaboratuvarPersoneliUnvani>
    {
        public LaboratuvarPersoneliUnvaniRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
