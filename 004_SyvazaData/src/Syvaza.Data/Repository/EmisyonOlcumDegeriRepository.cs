using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Emisyon Ölçüm Değer Repository
    public class EmisyonOlcumDegeriRepository : Repository<EmisyonOlcumDegeri>
    {
        //Emisyon Ölçüm Değer Repository Yap
        public EmisyonOlcumDegeriRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
