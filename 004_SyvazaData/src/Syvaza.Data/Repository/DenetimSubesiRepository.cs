using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Denetim Şubesi Repository
    public class DenetimSubesiRepository : Repository<DenetimSubesi>
    {
        //Denetim Şubesi Repository Yap
        public DenetimSubesiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
