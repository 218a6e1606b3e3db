/*
 * Adds one query to Repository<T>: for a single ReferansUid it returns only the row with the
 * highest Id for each LaboratuvarUid. Those rows come back as new objects holding a subset of
 * fields, not as the context's entities.
 */
using Syvaza.Data.Entity;
using System.Linq;
using System.Collections.Generic;

namespace Syvaza.Data.Repository
{
    public class IsbirligiBelgeParametresiRepository : Repository<IsbirligiBelgeParametresi>
    {
        public IsbirligiBelgeParametresiRepository(SyvazaDbContext context)
            : base(context) { }

        public List<IsbirligiBelgeParametresi> GetDistinctIsbirligi(string referansUid)
        {
            var dic = new Dictionary<string, int>();
            var data = _context.IsbirligiBelgeParametresi.Where(x => x.ReferansUid == referansUid);
            foreach (var item in data)
            {
                int id = 0;
                // Keeps the larger Id for each laboratory, so rows with Ids 4, 9 and 7 for one
                // LaboratuvarUid leave 9. A null LaboratuvarUid makes the dictionary throw.
                if (dic.TryGetValue(item.LaboratuvarUid, out id))
                {
                    if (id > item.Id)
                        continue;
                }
                dic[item.LaboratuvarUid] = item.Id;
            }

            var ids = dic.Select(x => x.Value);
            // ToList runs the IN query before the projection, so the copies are built in memory
            // and carry no Id. When no row matches, the result is an empty list.
            var result = _context.IsbirligiBelgeParametresi.Where(x => ids.Contains(x.Id)).ToList().Select(x => new IsbirligiBelgeParametresi
            {
                Uid = x.Uid,
                ReferansUid = x.ReferansUid,
                ReferansTablo = x.ReferansTablo,
                LaboratuvarUid = x.LaboratuvarUid,
                IsteyenLaboratuvarUid = x.IsteyenLaboratuvarUid,
                KullanimBaslangicTarihi = x.KullanimBaslangicTarihi,
                KullanimBitisTarihi = x.KullanimBitisTarihi
            }).ToList();

            return result;
        }
    }
}
