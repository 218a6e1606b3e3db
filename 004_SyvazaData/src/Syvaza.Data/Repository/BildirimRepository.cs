/*
 * Data access for Bildirim rows, with nothing added to Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BildirimRepository : Repository<Bildirim>
    {
        public BildirimRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
