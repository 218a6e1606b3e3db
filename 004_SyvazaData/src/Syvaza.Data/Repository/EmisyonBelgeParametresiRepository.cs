/*
 * Data access for EmisyonBelgeParametresi; the constructor only hands the context to the base
 * class.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class EmisyonBelgeParametresiRepository : Repository<EmisyonBelgeParametresi>
    {
        public EmisyonBelgeParametresiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
