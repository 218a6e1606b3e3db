/*
 * Repository for EmisyonTarih; all operations are inherited from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class EmisyonTarihRepository : Repository<EmisyonTarih>
    {
        public EmisyonTarihRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
