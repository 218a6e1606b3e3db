using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Laboratuvar Repository
    public class LaboratuvarRepository : Repository<Laboratuvar>
    {
        //Laboratuvar Repository Yap
        public LaboratuvarRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
