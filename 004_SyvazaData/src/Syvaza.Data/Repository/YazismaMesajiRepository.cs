/*
 * Binds the generic repository to YazismaMesajlari entities, inheriting every query and write
 * method unchanged.
 */
using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Yazisma Mesajı Repository
    public class YazismaMesajiRepository : Repository<YazismaMesajlari>
    {
        public YazismaMesajiRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
