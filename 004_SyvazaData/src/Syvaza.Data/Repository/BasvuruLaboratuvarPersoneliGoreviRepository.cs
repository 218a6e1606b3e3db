/*
 * Data access for BasvuruLaboratuvarPersoneliGorevi, whose table is BasvuruLabPersoneliGorevi; all
 * operations come from the base repository.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BasvuruLaboratuvarPersoneliGoreviRepository : Repository<BasvuruLaboratuvarPersoneliGorevi>
    {
        public BasvuruLaboratuvarPersoneliGoreviRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
