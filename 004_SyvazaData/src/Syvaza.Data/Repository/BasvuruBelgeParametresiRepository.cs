/*
 * Data access for BasvuruBelgeParametresi, which the context exposes as BasvuruBelgeParametreleri;
 * nothing is added to Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BasvuruBelgeParametresiRepository : Repository<BasvuruBelgeParametresi>
    {
        public BasvuruBelgeParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
