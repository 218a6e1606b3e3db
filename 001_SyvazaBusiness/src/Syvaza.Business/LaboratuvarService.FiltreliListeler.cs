/*
 * Builds filtered lists of active Laboratuvar records, either as pages of 100 rows or as a full
 * export. The paged method and the export method build the same filter chain. It starts from a
 * base query chosen by request Uid or TesisId. It then narrows by iMevzuat, iKapsam, iParametre
 * and iMetot, each through a set of lab uids read from the belge-parametresi repository, and by
 * file owner, province and certificate dates. All filters are ANDed onto the query before it runs.
 * A third method lists records whose RefLabUid points back to a facility's active lab.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        /// <summary>
        /// Returns one page of at most 100 rows. The Task is already completed because all of the
        /// work runs synchronously.
        /// </summary>
        public Task<PagedList<Laboratuvar>> GetLaboratuvarlarFiltreli(LaboratuvarRequest request, int pageNumber, string iMevzuat, string iKapsam, string iParametre, string iMetot, string iBaslangicTarihi, string iBitisTarihi, int iIl, string iDosyaSorumlusu)
        {
            // Page numbers are 1-based, so zero or negative values become the first page.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }

            var response = new LaboratuvarResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                // An invalid base request returns an empty page (page 1, size 0, total 0) without
                // touching the repository.
                return Task.FromResult(new PagedList<Laboratuvar>(1, 0, 0, new List<Laboratuvar>()));
            }

            // The base query is all active labs newest first, or only the active lab matching
            // request.Uid when that value is uid-shaped.
            IOrderedQueryable<Laboratuvar> by = !StringHelper.IsUid(request.Uid) ? _laboratuvarRepository.SelectAll(x => x.Aktif).OrderByDescending(x => x.Id) : _laboratuvarRepository.SelectAll(x => x.Uid == request.Uid && x.Aktif).OrderByDescending(x => x.Id);
            // A nonzero TesisId replaces the base query entirely. A Uid sent together with a
            // TesisId is ignored, and only that facility's active labs remain.
            if (request.TesisId != 0)
            {
                by = _laboratuvarRepository.SelectAll(x => x.TesisId == request.TesisId && x.Aktif).OrderByDescending(x => x.Id);
            }
          
            if (!string.IsNullOrEmpty(iMevzuat))
            {
                // Each of these four filters runs its own query at once via ToList to collect the
                // linked lab uids, then keeps only labs whose Uid is in that list. Several such
                // filters intersect: iMevzuat plus iKapsam keeps labs found in both sets, even
                // when the matches come from different parameter rows.
                List<string> mevzuatEnties = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.MevzuatUid == iMevzuat).Select(x => x.LaboratuvarUid).ToList();
                by = (IOrderedQueryable<Laboratuvar>)by.Where(x => mevzuatEnties.Contains(x.Uid));
            };

            if (!string.IsNullOrEmpty(iKapsam))
            {
                List<string> kapsamEnties = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.KapsamUid == iKapsam).Select(x => x.LaboratuvarUid).ToList();
                by = (IOrderedQueryable<Laboratuvar>)by.Where(x => kapsamEnties.Contains(x.Uid));
            };

            if (!string.IsNullOrEmpty(iParametre))
            {
                List<string> parametreEnties = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.ParametreUid == iParametre).Select(x => x.LaboratuvarUid).ToList();
                by = (IOrderedQueryable<Laboratuvar>)by.Where(x => parametreEnties.Contains(x.Uid));
            };

            if (!string.IsNullOrEmpty(iMetot))
            {
                List<string> metotEnties = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.MetotUid == iMetot).Select(x => x.LaboratuvarUid).ToList();
                by = (IOrderedQueryable<Laboratuvar>)by.Where(x => metotEnties.Contains(x.Uid));
            };

            // Exact match on the file owner uid. An empty string means no filter.
            if (!string.IsNullOrEmpty(iDosyaSorumlusu))
            {
                by = (IOrderedQueryable<Laboratuvar>)by.Where(x => x.DosyaSorumlusuUid == iDosyaSorumlusu);
            };

            // Zero means no province filter.
            if (iIl != 0)
            {
                by = (IOrderedQueryable<Laboratuvar>)by.Where(s => s.IlId == iIl);

            };

            // With both bounds, a lab matches only if its whole certificate window lies inside the
            // range. With a single bound, only that side is checked.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {

                // Reparsing through ToShortDateString drops any time of day, so the start becomes
                // midnight and the end becomes 23:59:59 of the same day. The round trip depends on
                // the current culture, and unparsable input throws FormatException out of the
                // method.
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");

                by = (IOrderedQueryable<Laboratuvar>)by.Where(s => s.BelgeBaslangicTarihi >= baslangicTarihi && s.BelgeBitisTarihi <= bitisTarihi);

            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi)) {

                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                by = (IOrderedQueryable<Laboratuvar>)by.Where(s => s.BelgeBaslangicTarihi >= baslangicTarihi);

            }
            else if (!string.IsNullOrEmpty(iBitisTarihi)) {

                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                by = (IOrderedQueryable<Laboratuvar>)by.Where(s => s.BelgeBitisTarihi <= bitisTarihi);
            };




            if (by == null)
                response.Status = ResponseStatus.NotFound;

            // The combined query runs here once, and everything after this works on the in-memory
            // list.
            List<Laboratuvar> list = by.ToList();

            if (list == null)
                response.Status = ResponseStatus.NotFound;

            var pageLength = list.Count();
            // Example: 250 matches give pageCount 3. Page 3 skips 200 and takes 50, while page 5
            // exceeds the count and falls back to page 1. With zero matches pageCount is 0, so any
            // page resets to 1 and the list stays empty.
            var pageCount = (int)Math.Ceiling((double)pageLength / 100);
            if (pageNumber > pageCount)
                pageNumber = 1;

            // Sorting by descending Id again keeps pages in newest-first order before Skip and
            // Take.
            list = list.OrderByDescending(x => x.Id)
                .Skip(100 * (pageNumber - 1))
                .Take(100).ToList();

            // The result carries the possibly reset page number, a fixed size of 100 and the
            // unpaged total.
            return Task.FromResult(new PagedList<Laboratuvar>(pageNumber, 100, pageLength, list));
        }

        /// <summary>
        /// Finds the active lab of request.TesisId and returns the newest 100 records that
        /// reference it through RefLabUid, always as page 1.
        /// </summary>
        public Task<PagedList<Laboratuvar>> GetGecmisLaboratuvarlar(LaboratuvarRequest request)
        {
            var response = new LaboratuvarResponse();

            if (request.IsBaseNotValid())
                response.Status = ResponseStatus.InvalidRequest;

            // request.Uid must be uid-shaped, even though the lookups below use only TesisId.
            if (!StringHelper.IsUid(request.Uid))
                response.Status = ResponseStatus.InvalidRequest;

            // Status is set only by the two checks above, so a non-null value means at least one
            // of them failed.
            if (response.Status != null)
                return Task.FromResult(new PagedList<Laboratuvar>(1, 0, 0, new List<Laboratuvar>()));

            // If the facility has no active lab, the method falls through to an empty page.
            var lab = _laboratuvarRepository.SelectFirst(x => x.TesisId == request.TesisId && x.Aktif);

            if (lab != null)
            {
                var by = _laboratuvarRepository.SelectAll(x => x.RefLabUid == lab.Uid).OrderByDescending(x => x.Id);
                List<Laboratuvar> list = by.ToList();
                // pageLength is the full count, so callers can tell how many records exist beyond
                // the first 100.
                var pageLength = list.Count();
                list = list.OrderByDescending(x => x.Id).Take(100).ToList();

                return Task.FromResult(new PagedList<Laboratuvar>(1, 100, pageLength, list));
            }
            response.Status = ResponseStatus.InvalidRequest;
            return Task.FromResult(new PagedList<Laboratuvar>(1, 0, 0, new List<Laboratuvar>()));
        }

        /// <summary>
        /// Repeats the filter chain of GetLaboratuvarlarFiltreli but without paging, so every
        /// matching row is mapped. A filter change made in one method does not reach the other.
        /// </summary>
        public LaboratuvarExportResponse GetLaboratuvarlarFiltreliExcel(LaboratuvarRequest request, string iMevzuat, string iKapsam, string iParametre, string iMetot, string iBaslangicTarihi, string iBitisTarihi, int iIl, string iDosyaSorumlusu)
        {
            LaboratuvarExportResponse response = new LaboratuvarExportResponse();

            if (request.IsBaseNotValid())
            {
                // Invalid requests come back with status InvalidRequest and no items.
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            IOrderedQueryable<Laboratuvar> entities = !StringHelper.IsUid(request.Uid) ? _laboratuvarRepository.SelectAll(x => x.Aktif).OrderByDescending(x => x.Id) : _laboratuvarRepository.SelectAll(x => x.Uid == request.Uid && x.Aktif).OrderByDescending(x => x.Id);
            if (request.TesisId != 0)
            {
                // As in the paged method, a nonzero TesisId discards the Uid-based base query.
                entities = _laboratuvarRepository.SelectAll(x => x.TesisId == request.TesisId && x.Aktif).OrderByDescending(x => x.Id);
            }
            
            if (!string.IsNullOrEmpty(iMevzuat))
            {
                // Each uid list is loaded before the main query runs, which costs one extra
                // repository call per supplied filter.
                List<string> mevzuatEnties = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.MevzuatUid == iMevzuat).Select(x => x.LaboratuvarUid).ToList();
                entities = (IOrderedQueryable<Laboratuvar>)entities.Where(x => mevzuatEnties.Contains(x.Uid));
            };

            if (!string.IsNullOrEmpty(iKapsam))
            {
                List<string> kapsamEnties = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.KapsamUid == iKapsam).Select(x => x.LaboratuvarUid).ToList();
                entities = (IOrderedQueryable<Laboratuvar>)entities.Where(x => kapsamEnties.Contains(x.Uid));
            };

            if (!string.IsNullOrEmpty(iParametre))
            {
                List<string> parametreEnties = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.ParametreUid == iParametre).Select(x => x.LaboratuvarUid).ToList();
                entities = (IOrderedQueryable<Laboratuvar>)entities.Where(x => parametreEnties.Contains(x.Uid));
            };

            if (!string.IsNullOrEmpty(iMetot))
            {
                List<string> metotEnties = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.MetotUid == iMetot).Select(x => x.LaboratuvarUid).ToList();
                entities = (IOrderedQueryable<Laboratuvar>)entities.Where(x => metotEnties.Contains(x.Uid));
            };

            if (!string.IsNullOrEmpty(iDosyaSorumlusu))
            {
                entities = (IOrderedQueryable<Laboratuvar>)entities.Where(x => x.DosyaSorumlusuUid == iDosyaSorumlusu);
            };

            if (iIl != 0)
            {
                entities = (IOrderedQueryable<Laboratuvar>)entities.Where(s => s.IlId == iIl);

            };

            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {

                // Same day-boundary normalisation as the paged method: start at midnight and end
                // at 23:59:59, with culture-dependent parsing that throws on bad input.
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");

                entities = (IOrderedQueryable<Laboratuvar>)entities.Where(s => s.BelgeBaslangicTarihi >= baslangicTarihi && s.BelgeBitisTarihi <= bitisTarihi);

            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi))
            {

                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                entities = (IOrderedQueryable<Laboratuvar>)entities.Where(s => s.BelgeBaslangicTarihi >= baslangicTarihi);

            }
            else if (!string.IsNullOrEmpty(iBitisTarihi))
            {

                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                entities = (IOrderedQueryable<Laboratuvar>)entities.Where(s => s.BelgeBitisTarihi <= bitisTarihi);
            };

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }



            // Enumerating the query executes it, and each lab is converted through ExportMap into
            // the response items.
            foreach (var item in entities)
                response.Items.Add(item.ExportMap());

            // Success is set even when nothing matched, leaving Items empty.
            response.Status = ResponseStatus.Success;

            return response;
        }
    }
}
