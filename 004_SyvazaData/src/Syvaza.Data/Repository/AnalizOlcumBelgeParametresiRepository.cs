/*
 * Repository for AnalizOlcumBelgeParametresi that adds no members and inherits all behavior from
 * Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class AnalizOlcumBelgeParametresiRepository : Repository<AnalizOlcumBelgeParametresi>
    {
        public AnalizOlcumBelgeParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
