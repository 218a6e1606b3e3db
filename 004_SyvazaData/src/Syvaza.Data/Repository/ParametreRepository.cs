using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Parametre Repository
    public class ParametreRepository : Repository<Parametre>
    {
        //Parametre Repository Yap
        public ParametreRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
