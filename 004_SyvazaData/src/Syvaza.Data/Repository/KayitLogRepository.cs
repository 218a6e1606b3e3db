using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Kayıt Log Repository
    public class KayitLogRepository : Repository<KayitLog>
    {
        //Kayıt Log Repository
        public KayitLogRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
