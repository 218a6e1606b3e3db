using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Ölçüm Kaydı İptal Başvurusu Repository
    public class OlcumKaydiIptalBasvurusuRepository : Repository<OlcumKaydiIptalBasvurusu>
    {
        //Ölçüm Kaydı İptal Başvurusu Repository Yap
        public OlcumKaydiIptalBasvurusuRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
