/*
 * Repository for BasvuruCikarilacakBelgeParametresi, mapped to table BasvCikarilacakBelgeParam; it
 * only forwards the context to its base.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BasvuruCikarilacakBelgeParametresiRepository : Repository<BasvuruCikarilacakBelgeParametresi>
    {
        public BasvuruCikarilacakBelgeParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
