/*
 * Repository for KaynakYakitTuru that only forwards its context to the generic base.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class KaynakYakitTuruRepository : Repository<KaynakYakitTuru>
    {
        public KaynakYakitTuruRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
