using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Ceza Başvurusu Puan Repository
    public class CezaBasvurusuPuaniRepository : Repository<CezaBasvurusuPuani>
    {
        //Ceza Başvurusu Puan Repository Yap
        public CezaBasvurusuPuaniRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
