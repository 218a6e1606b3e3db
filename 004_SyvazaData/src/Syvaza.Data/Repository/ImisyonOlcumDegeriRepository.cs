/*
 * Repository for ImisyonOlcumDegeri, inheriting all behavior from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class ImisyonOlcumDegeriRepository : Repository<ImisyonOlcumDegeri>
    {
        public ImisyonOlcumDegeriRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
