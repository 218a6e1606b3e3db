using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Mevzuat Repository
    public class MevzuatRepository : Repository<Mevzuat>
    {
        //Mevzuat Repository Yap
        public MevzuatRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
