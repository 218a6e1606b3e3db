using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Numune Belge Parametresi Repository
    public class NumuneBelgeParametresiRepository : Repository<NumuneBelgeParametresi>
    {
        //Numune Belge Parametresi Repository
        public NumuneBelgeParametresiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
