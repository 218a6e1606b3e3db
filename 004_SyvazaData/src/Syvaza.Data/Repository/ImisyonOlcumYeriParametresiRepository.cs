/*
 * Data access for ImisyonOlcumYeriParametresi; the constructor only forwards the context to
 * Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class ImisyonOlcumYeriParametresiRepository : Repository<ImisyonOlcumYeriParametresi>
    {
        public ImisyonOlcumYeriParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
