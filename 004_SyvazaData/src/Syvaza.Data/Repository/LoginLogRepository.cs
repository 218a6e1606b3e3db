using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Login Log Repository
    public class LoginLogRepository : Repository<LoginLog>
    {
        //Login Log Repository Yap
        public LoginLogRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
