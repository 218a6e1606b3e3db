using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Emisyon Kaynak Bilgisi Repository
    public class EmisyonKaynakBilgisiRepository : Repository<EmisyonKaynakBilgisi>
    {
        //Emisyon Kaynak Bilgisi Repository Yap
        public EmisyonKaynakBilgisiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
