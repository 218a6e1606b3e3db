using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Grup Kullanıcıları Repository
    public class GrupKullanicilariRepository : Repository<GrupKullanicilari>
    {
        //Grup Kullanıcıları Repository Yap
        public GrupKullanicilariRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
