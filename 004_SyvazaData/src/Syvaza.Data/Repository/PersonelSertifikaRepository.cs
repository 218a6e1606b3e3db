/*
 * Repository for PersonelSertifika; every operation comes from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class PersonelSertifikaRepository : Repository<PersonelSertifika>
    {
        public PersonelSertifikaRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
