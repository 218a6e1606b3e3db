/*
 * Data access for DenetimBelgeyeAitKapsam; every operation comes from Repository<T> on the given
 * context.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class DenetimBelgeyeAitKapsamRepository : Repository<DenetimBelgeyeAitKapsam>
    {
        public DenetimBelgeyeAitKapsamRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
