using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Kullanıcı Repository
    public class KullaniciRepository : Repository<Kullanici>
    {
        //Kullanıcı Repository Yap
        public KullaniciRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
