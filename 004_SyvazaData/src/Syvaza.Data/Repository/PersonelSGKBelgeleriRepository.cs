/*
 * Data access for PersonelSGKBelgeleri, with no members beyond Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class PersonelSGKBelgeleriRepository : Repository<PersonelSGKBelgeleri>
    {
        public PersonelSGKBelgeleriRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
