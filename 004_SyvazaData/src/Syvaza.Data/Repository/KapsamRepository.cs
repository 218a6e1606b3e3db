using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Kapsam Repository
    public class KapsamRepository : Repository<Kapsam>
    {
        //Kapsam Repository Yap
        public KapsamRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
