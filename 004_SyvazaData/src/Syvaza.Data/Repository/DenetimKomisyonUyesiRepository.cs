using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Denetim Komisyon Üyesi Repository
    public class DenetimKomisyonUyesiRepository : Repository<DenetimKomisyonUyesi>
    {
        //Denetim Komisyon Üyesi Repository
        public DenetimKomisyonUyesiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
