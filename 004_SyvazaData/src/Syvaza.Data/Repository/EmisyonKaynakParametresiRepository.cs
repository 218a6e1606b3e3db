/*
 * Repository for EmisyonKaynakParametresi entities, inheriting every operation from Repository<T>
 * unchanged.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class EmisyonKaynakParametresiRepository : Repository<EmisyonKaynakParametresi>
    {
        public EmisyonKaynakParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
