/*
 * Data access for LaboratuvarDuyuru; every operation is inherited from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class LaboratuvarDuyuruRepository : Repository<LaboratuvarDuyuru>
    {
        public LaboratuvarDuyuruRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
