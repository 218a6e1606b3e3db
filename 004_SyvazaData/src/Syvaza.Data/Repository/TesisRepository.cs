/*
 * Data access for Tesis rows via Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class TesisRepository : Repository<Tesis>
    {
        public TesisRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
