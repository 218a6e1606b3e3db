using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Grup Repository
    public class GrupRepository : Repository<Grup>
    {
        //Grup Repository Yap
        public GrupRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
