using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Grup Rolleri Tablosu Repository
    public class GrupRolleriRepository : Repository<GrupRolleri>
    {
        //Grup Rolleri Tablosu Repository Yap
        public GrupRolleriRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
