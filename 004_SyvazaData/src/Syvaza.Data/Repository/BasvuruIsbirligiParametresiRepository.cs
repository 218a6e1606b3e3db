/*
 * Data access for BasvuruIsbirligiParametresi, exposed on the context as
 * BasvuruIsbirligiParametreleri; behavior is inherited unchanged.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BasvuruIsbirligiParametresiRepository : Repository<BasvuruIsbirligiParametresi>
    {
        public BasvuruIsbirligiParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
