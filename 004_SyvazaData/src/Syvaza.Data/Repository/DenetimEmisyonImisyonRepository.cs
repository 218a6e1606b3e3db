/*
 * Repository for DenetimEmisyonImisyon, adding no members to Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class DenetimEmisyonImisyonRepository : Repository<DenetimEmisyonImisyon>
    {
        public DenetimEmisyonImisyonRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
