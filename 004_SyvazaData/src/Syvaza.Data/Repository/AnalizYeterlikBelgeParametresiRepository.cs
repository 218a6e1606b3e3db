/*
 * Data access for AnalizYeterlikBelgeParametresi, stored in table AnalizYeterlikBelgeParam; all
 * operations come from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class AnalizYeterlikBelgeParametresiRepository : Repository<AnalizYeterlikBelgeParametresi>
    {
        public AnalizYeterlikBelgeParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
