/*
 * Data access for BelgeParamDeneyTalimatlari; the constructor only passes the context to
 * Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class BelgeParamDeneyTalimatlariRepository : Repository<BelgeParamDeneyTalimatlari>
    {
        public BelgeParamDeneyTalimatlariRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
