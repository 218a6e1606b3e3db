/*
 * Repository for Sablon, with behavior inherited unchanged.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class SablonRepository : Repository<Sablon>
    {
        public SablonRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
