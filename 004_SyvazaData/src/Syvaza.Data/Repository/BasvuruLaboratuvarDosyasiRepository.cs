using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Başvuru Laboratuvar Dosyası Repository
    public class BasvuruLaboratuvarDosyasiRepository : Repository<BasvuruLaboratuvarDosyasi>
    {
        //Başvuru Laboratuvar Dosyası Repository Yap
        public BasvuruLaboratuvarDosyasiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
