using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Zorunlu Yeterlik Repository
    public class ZorunluYeterlikRepository : Repository<ZorunluYeterlik>
    {
        //Zorunlu Yeterlik Repository Yap
        public ZorunluYeterlikRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
