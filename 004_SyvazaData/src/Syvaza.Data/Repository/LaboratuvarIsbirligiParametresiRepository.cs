using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Laboratuvar İşbirliği Parametresi Repository
    public class LaboratuvarIsbirligiParametresiRepository : Repository<LaboratuvarIsbirligiParametresi>
    {
        //Laboratuvar İşbirliği Parametresi Repository
        public LaboratuvarIsbirligiParametresiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
