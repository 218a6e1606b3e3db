using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Nobet Repository
    public class NobetRepository : Repository<Nobet>
    {
        //Nobet Repository Yap
        public NobetRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
