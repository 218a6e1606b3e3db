using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Laboratuvar Personeli Repository
    public class LaboratuvarPersoneliRepository : Repository<LaboratuvarPersoneli>
    {
        //Laboratuvar Personeli Repository Yap
        public LaboratuvarPersoneliRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
