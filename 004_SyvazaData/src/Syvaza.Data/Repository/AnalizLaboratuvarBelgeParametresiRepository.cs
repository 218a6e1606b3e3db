/*
 * Data access for AnalizLaboratuvarBelgeParametresi rows, using only what Repository<T> provides
 * on the given SyvazaDbContext.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class AnalizLaboratuvarBelgeParametresiRepository : Repository<AnalizLaboratuvarBelgeParametresi>
    {
        public AnalizLaboratuvarBelgeParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
