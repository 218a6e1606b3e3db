/*
 * Repository for BasvuruLaboratuvarPersoneliUnvani, mapped to table BasvuruLabPersoneliUnvani; it
 * adds nothing to Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BasvuruLaboratuvarPersoneliUnvaniRepository : Repository<BasvuruLaboratuvarPersoneliUnvani>
    {
        public BasvuruLaboratuvarPersoneliUnvaniRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
