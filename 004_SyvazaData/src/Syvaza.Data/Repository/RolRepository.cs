using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Rol Repository
    public class RolRepository : Repository<Rol>
    {
        //Rol Repository Yap
        public RolRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
