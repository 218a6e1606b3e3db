using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Ceza Konusu Repository
    public class CezaKonusuRepository : Repository<CezaKonusu>
    {
        //Ceza Konusu Repository Yap
        public CezaKonusuRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
