using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Emisyon Repository
    public class EmisyonRepository : Repository<Emisyon>
    {
        //Emisyon Repository
        public EmisyonRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
