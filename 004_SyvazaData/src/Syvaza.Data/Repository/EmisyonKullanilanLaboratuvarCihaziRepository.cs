/*
 * Data access for EmisyonKullanilanLaboratuvarCihazi, stored in table EmisyonKullanilanLabCihazi;
 * nothing is added to Repository<T>.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class EmisyonKullanilanLaboratuvarCihaziRepository : Repository<EmisyonKullanilanLaboratuvarCihazi>
    {
        public EmisyonKullanilanLaboratuvarCihaziRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
