using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Yetki Repository
    public class YetkiRepository : Repository<Yetki>
    {
        //Yetki Repository Yap
        public YetkiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
