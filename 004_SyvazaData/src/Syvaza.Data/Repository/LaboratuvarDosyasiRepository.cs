using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Laboratuvar Dosyası Repository
    public class LaboratuvarDosyasiRepository : Repository<LaboratuvarDosyasi>
    {
        //Laboratuvar Dosyası Repository Yap
        public LaboratuvarDosyasiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
