using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Başvuru Laboratuvar Personeli Repository
    public class BasvuruLaboratuvarPersoneliRepository : Repository<BasvuruLaboratuvarPersoneli>
    {
        //Başvuru Laboratuvar Personeli Repository Yap
        public BasvuruLaboratuvarPersoneliRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
