using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Emisyon Ölçüm Bilgisi Repository
    public class EmisyonOlcumBilgisiRepository : Repository<EmisyonOlcumBilgisi>
    {
        //Emisyon Ölçüm Bilgisi Repository Yap
        public EmisyonOlcumBilgisiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
