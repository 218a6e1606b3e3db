/*
 * Data access for GurultuTitresimOlcumDegeri; every operation is inherited from the generic
 * repository.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class GurultuTitresimOlcumDegeriRepository : Repository<GurultuTitresimOlcumDegeri>
    {
        public GurultuTitresimOlcumDegeriRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
