using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Zorunlu Yeterlik Testi Tablosu Repository
    public class ZorunluYeterlikTestiRepository : Repository<ZorunluYeterlikTesti>
    {
        //Zorunlu Yeterlik Testi Tablosu Repository Yap
        public ZorunluYeterlikTestiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
