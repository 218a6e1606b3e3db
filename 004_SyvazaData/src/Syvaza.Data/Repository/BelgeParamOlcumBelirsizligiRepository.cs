/*
 * Repository for BelgeParamOlcumBelirsizligi entities, inheriting every operation from
 * Repository<T> unchanged.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BelgeParamOlcumBelirsizligiRepository : Repository<BelgeParamOlcumBelirsizligi>
    {
        public BelgeParamOlcumBelirsizligiRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
