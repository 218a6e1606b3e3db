using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Kaynak Repository
    public class KaynakRepository : Repository<Kaynak>
    {
        //Kaynak Repository Yap
        public KaynakRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
