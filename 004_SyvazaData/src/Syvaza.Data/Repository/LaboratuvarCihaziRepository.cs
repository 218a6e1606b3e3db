using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Laboratuvar Cihazı Repository
    public class LaboratuvarCihaziRepository : Repository<LaboratuvarCihazi>
    {
        //Laboratuvar Cihazı Repository Yap
        public LaboratuvarCihaziRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
