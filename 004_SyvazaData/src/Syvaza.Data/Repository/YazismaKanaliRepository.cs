using Syvaza.Data.Entity;

namespace Syvaza.Data.Repository
{
    //Yazisma Kanali Repository
    public class YazismaKanaliRepository : Repository<YazismaKanali>
    {
        //Yazisma Kanali Repository Yap
        public YazismaKanaliRepository(SyvazaDbContext context) : base(context)
        {
        }
    }
}
