/*
 * Repository for IsbirligiLaboratuvarCihazi entities, adding no members to Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class IsbirligiLaboratuvarCihaziRepository : Repository<IsbirligiLaboratuvarCihazi>
    {
        public IsbirligiLaboratuvarCihaziRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
