/*
 * Data access for KaynakTesisKrokisi, with nothing added to Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class KaynakTesisKrokisiRepository : Repository<KaynakTesisKrokisi>
    {
        public KaynakTesisKrokisiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
