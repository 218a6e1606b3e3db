using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Emisyon Laboratuvar Cihazı Repository
    public class EmisyonLaboratuvarCihaziRepository : Repository<EmisyonLaboratuvarCihazi>
    {
        //Emisyon Laboratuvar Cihazı Repository Yap
        public EmisyonLaboratuvarCihaziRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
