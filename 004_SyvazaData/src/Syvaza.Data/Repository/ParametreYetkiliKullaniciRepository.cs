using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Parametre Yetkili Kullanıcı Repository
    public class ParametreYetkiliKullaniciRepository : Repository<ParametreYetkiliKullanici>
    {
        //Parametre Yetkili Kullanıcı Repository Yap
        public ParametreYetkiliKullaniciRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
