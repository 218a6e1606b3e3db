using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Numune Bilgisi Repository
    public class NumuneBilgisiRepository : Repository<NumuneBilgisi>
    {
        //Numune Bilgisi Repository Yap
        public NumuneBilgisiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
