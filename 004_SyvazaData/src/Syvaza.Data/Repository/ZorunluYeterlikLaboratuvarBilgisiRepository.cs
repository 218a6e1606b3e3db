using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Zorunlu Yeterlik Laboratuvaı Bilgisi Tablosu Repository
    public class ZorunluYeterlikLaboratuvarBilgisiRepository : Repository<ZorunluYeterlikLaboratuvarBilgisi>
    {
        //Zorunlu Yeterlik Laboratuvaı Bilgisi Tablosu Repository Yap
        public ZorunluYeterlikLaboratuvarBilgisiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
