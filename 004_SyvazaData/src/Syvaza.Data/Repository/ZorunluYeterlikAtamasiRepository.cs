using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Zorunlu Yeterlik Atamasını Repository
    public class ZorunluYeterlikAtamasiRepository : Repository<ZorunluYeterlikAtamasi>
    {
        //Zorunlu Yeterlik Atamasını Repository Yap
        public ZorunluYeterlikAtamasiRepository(SyvazaDbContext context) : base(context)
        { }
    }
}
