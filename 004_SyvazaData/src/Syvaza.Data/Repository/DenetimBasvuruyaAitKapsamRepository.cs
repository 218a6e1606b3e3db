/*
 * Repository for DenetimBasvuruyaAitKapsam that only forwards its context to the generic base.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class DenetimBasvuruyaAitKapsamRepository : Repository<DenetimBasvuruyaAitKapsam>
    {
        public DenetimBasvuruyaAitKapsamRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
