using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Numune Repository
    public class NumuneRepository : Repository<Numune>
    {
        //Numune Repository Yap
        public NumuneRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
