using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Numune Yerinden Bakılan Parametre Repository
    public class NumuneYerindeBakilanParametreRepository : Repository<NumuneYerindeBakilanParametre>
    {
        //Numune Yerinden Bakılan Parametre Repository
        public NumuneYerindeBakilanParametreRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
