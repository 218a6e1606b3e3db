using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Denetim Repository
    public class DenetimRepository : Repository<Denetim>
    {
        //Denetim Repository Yap
        public DenetimRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
