using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //DYS Repository
    public class DYSRepository : Repository<DYSOnayi>
    {
        //DYS Repository Yap
        public DYSRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
