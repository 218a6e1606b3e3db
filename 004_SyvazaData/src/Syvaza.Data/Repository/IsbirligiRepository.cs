/*
 * Repository for Isbirligi; behavior is inherited from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class IsbirligiRepository : Repository<Isbirligi>
    {
        public IsbirligiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
