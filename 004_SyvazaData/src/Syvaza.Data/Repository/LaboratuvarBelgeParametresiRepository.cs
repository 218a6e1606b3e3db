using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Laboratuvar Belge Parametresi Repository
    public class LaboratuvarBelgeParametresiRepository : Repository<LaboratuvarBelgeParametresi>
    {
        //Laboratuvar Belge Parametresi Repository Yap
        public LaboratuvarBelgeParametresiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
