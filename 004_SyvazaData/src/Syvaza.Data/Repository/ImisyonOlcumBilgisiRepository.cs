using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //İmisyon Ölçüm Bilgisi Repository
    public class ImisyonOlcumBilgisiRepository : Repository<ImisyonOlcumBilgisi>
    {
        //İmisyon Ölcüm Bilgisi Repository Yap
        public ImisyonOlcumBilgisiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
