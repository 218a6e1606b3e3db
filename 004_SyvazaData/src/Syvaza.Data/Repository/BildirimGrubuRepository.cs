/*
 * Repository for BildirimGrubu; all behavior is inherited from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BildirimGrubuRepository : Repository<BildirimGrubu>
    {
        public BildirimGrubuRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
