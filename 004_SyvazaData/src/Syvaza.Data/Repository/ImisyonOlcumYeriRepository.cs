using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //İmisyon Ölcüm Yeri Repository
    public class ImisyonOlcumYeriRepository : Repository<ImisyonOlcumYeri>
    {
        //İmisyon Ölcüm Yeri Repository Yap
        public ImisyonOlcumYeriRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
