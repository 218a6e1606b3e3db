using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Emisyon Laboratuvar Personeli Repository
    public class EmisyonLaboratuvarPersoneliRepository : Repository<EmisyonLaboratuvarPersoneli>
    {
        //Emisyon Laboratuvar Personeli Repository Yap
        public EmisyonLaboratuvarPersoneliRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
