using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Metot Repository
    public class MetotRepository : Repository<Metot>
    {
        //Metot Repository Yap
        public MetotRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
