using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Tablo Parametresi Repository
    public class TabloParametresiRepository : Repository<TabloParametresi>
    {
        //Tablo Parametresi Repository Yap
        public TabloParametresiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
