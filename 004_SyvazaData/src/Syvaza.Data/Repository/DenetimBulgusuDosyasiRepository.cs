using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Denetim Bulgusu Dosyası Repository
    public class DenetimBulgusuDosyasiRepository : Repository<DenetimBulgusuDosyasi>
    {
        //Denetim Bulgusu Dosyası Repository Yap
        public DenetimBulgusuDosyasiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
