using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Gürültü Titreşim Kaynak Bilgisi Repositoy
    public class GurultuTitresimKaynakBilgisiRepository : Repository<GurultuTitresimKaynakBilgisi>
    {
        //Gürültü Titreşim Kaynak Bilgisi Repositoy
        public GurultuTitresimKaynakBilgisiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
