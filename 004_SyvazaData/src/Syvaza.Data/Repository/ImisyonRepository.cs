using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //İmisyon Repository
    public class ImisyonRepository : Repository<Imisyon>
    {
        //İmisyon Repository Yap
        public ImisyonRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
