/*
 * Data access for AnalizLaboratuvar; the constructor only hands the context to Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class AnalizLaboratuvarRepository : Repository<AnalizLaboratuvar>
    {
        public AnalizLaboratuvarRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
