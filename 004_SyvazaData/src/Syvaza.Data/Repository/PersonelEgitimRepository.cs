/*
 * Repository for PersonelEgitim, inheriting all behavior from Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class PersonelEgitimRepository : Repository<PersonelEgitim>
    {
        public PersonelEgitimRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
