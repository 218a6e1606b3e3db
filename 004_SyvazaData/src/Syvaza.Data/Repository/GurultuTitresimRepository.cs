using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Gürültü Titreşim Repository
    public class GurultuTitresimRepository : Repository<GurultuTitresim>
    {
        //Gürültü Titreşim Repository Yap
        public GurultuTitresimRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
