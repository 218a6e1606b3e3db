using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Laboratuvar Tablo Parametresi Repository
    public class LabTabloParametresiRepository : Repository<LabTabloParametresi>
    {
        //Laboratuvar Tablo Parametresi Repository Yap
        public LabTabloParametresiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
