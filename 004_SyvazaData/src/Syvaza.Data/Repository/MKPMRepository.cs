using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //MKPM Repository
    public class MKPMRepository : Repository<MKPM>
    {
        //MKPM Repository Yap
        public MKPMRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
