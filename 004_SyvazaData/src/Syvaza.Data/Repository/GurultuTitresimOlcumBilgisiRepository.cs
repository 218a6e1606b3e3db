using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Gürültü Titreşim Ölçüm Bilgisi Repository
    public class GurultuTitresimOlcumBilgisiRepository : Repository<GurultuTitresimOlcumBilgisi>
    {
        //Gürültü Titreşim Ölçüm Bilgisi Repository Yap
        public GurultuTitresimOlcumBilgisiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
