/*
 * Data access for IsbirligiLaboratuvarPersoneli; all operations come from Repository<T> unchanged.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class IsbirligiLaboratuvarPersoneliRepository : Repository<IsbirligiLaboratuvarPersoneli>
    {
        public IsbirligiLaboratuvarPersoneliRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
