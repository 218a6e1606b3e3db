using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Denetim Bulgusu Repository
    public class DenetimBulgusuRepository : Repository<DenetimBulgusu>
    {
        //Denetim Bulgusu Repository Yap
        public DenetimBulgusuRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
