using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Ceza Başvurusu Repository
    public class CezaBasvurusuRepository : Repository<CezaBasvurusu>
    {
        //Ceza Başvurusu Repository
        public CezaBasvurusuRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
