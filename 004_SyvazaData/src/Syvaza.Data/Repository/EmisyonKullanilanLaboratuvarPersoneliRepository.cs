/*
 * Repository for EmisyonKullanilanLaboratuvarPersoneli, mapped to table
 * EmisyonKullanilanLabPersoneli; it only forwards the context to its base.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    public class EmisyonKullanilanLaboratuvarPersoneliRepository : Repository<EmisyonKullanilanLaboratuvarPersoneli>
    {
        public EmisyonKullanilanLaboratuvarPersoneliRepository(SyvazaDbContext context)
            : base(context)
        { }
    }
}
