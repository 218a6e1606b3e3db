/*
 * Repository<T> specialised for AnalizOlcum, adding nothing beyond passing the context on.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class AnalizOlcumRepository : Repository<AnalizOlcum>
    {
        public AnalizOlcumRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
