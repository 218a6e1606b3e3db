using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Başvuru Repository
    public class BasvuruRepository : Repository<Basvuru>
    {
        //Başvuru Repository Yap
        public BasvuruRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
