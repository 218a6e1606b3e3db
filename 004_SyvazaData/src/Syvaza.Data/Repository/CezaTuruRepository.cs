using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Ceza Türü Repository
    public class CezaTuruRepository : Repository<CezaTuru>
    {
        //Ceza Türü Repository Yap
        public CezaTuruRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
