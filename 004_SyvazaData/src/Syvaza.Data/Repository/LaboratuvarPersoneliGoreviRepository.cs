using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Laboratvuar Personeli Görevi Repository
    public class LaboratuvarPersoneliGoreviRepository : Repository<LaboratuvarPersoneliGorevi>
    {
        //Laboratvuar Personeli Görevi Repository Yap
        public LaboratuvarPersoneliGoreviRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
