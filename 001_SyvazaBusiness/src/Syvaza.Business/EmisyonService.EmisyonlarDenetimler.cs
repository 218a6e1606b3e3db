/*
 * Builds read and delete operations over two record sets, inspection records and emission records,
 * each reached through its own repository. The two paged methods start from an Id-descending query
 * and add one Where clause for each supplied filter; a zero number or an empty string skips that
 * filter, and all the clauses that are added must hold together. The filtered rows are loaded into
 * memory, counted and cut into pages of 100, and the page is returned as an already completed
 * Task. The single-record and list methods return a response object whose Status is
 * InvalidRequest, NotFound or Success.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Syvaza.Contract;
using Syvaza.Contract.Exceptions;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Business.Mappers;

using System.Threading.Tasks;

namespace Syvaza.Business
{
    public partial class EmisyonService : IEmisyonService
    {
        /// <summary>
        /// Returns one page of inspection records, filtered by laboratory Uid, inspection date
        /// window, inspection type, result, province and facility.
        /// </summary>
        public Task<PagedList<DenetimEmisyonImisyon>> GetFiltreliEmisyonDenetimler(DenetimEmisyonImisyonRequest request,int pageNumber, string iLaboratuvar, string iBaslangicTarihi, string iBitisTarihi,int iDenetimTuru,int iDenetimYapanIl,int iTesis, int iDenetimSonucu)
        {
            // Page numbers below 1 are treated as page 1.
            if (pageNumber < 1)
                pageNumber = 1;
            var response = new DenetimEmisyonImisyonResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                // An invalid request gets an empty first page with size 100 and a count of 0.
                return Task.FromResult(new PagedList<DenetimEmisyonImisyon>(1, 100, 0, Enumerable.Empty<DenetimEmisyonImisyon>().ToList()));
            }

            IQueryable<DenetimEmisyonImisyon> queryable = _denetimEmisyonImisyonRepository.SelectAll().OrderByDescending(x => x.Id);

            if (!String.IsNullOrEmpty(iLaboratuvar))
            {
                queryable = queryable.Where(s => s.LaboratuvarUid == iLaboratuvar);
            }
            // Both bounds form a closed window only when both strings are non-empty; otherwise
            // whichever single bound is present is applied on its own.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                // ToShortDateString drops the time of day, and the fixed time is appended before
                // parsing again, so an input of 14:30 on some day gives that day's 00:00:00 as the
                // lower bound. Both parses use the current culture, and a string that cannot be
                // parsed throws FormatException.
                DateTime baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                queryable = queryable.Where(s => s.DenetimTarihi >= baslangicTarihi && s.DenetimTarihi <= bitisTarihi);
            }
            else if (!String.IsNullOrEmpty(iBaslangicTarihi))
            {
                DateTime baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                queryable = queryable.Where(s => s.DenetimTarihi >= baslangicTarihi);
            }
            else if (!String.IsNullOrEmpty(iBitisTarihi))
            {
                DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                queryable = queryable.Where(s => s.DenetimTarihi <= bitisTarihi);
            }

            // For every integer filter, 0 means "do not filter".
            if (iDenetimTuru != 0)
            {
                queryable = queryable.Where(s => s.DenetimTuruId == iDenetimTuru);
            }
            if (iDenetimSonucu != 0)
            {
                queryable = queryable.Where(s => s.DenetimSonucuId == iDenetimSonucu);
            }
            if (iDenetimYapanIl != 0)
            {
                queryable = queryable.Where(s => s.IlId == iDenetimYapanIl);
            }
            if (iTesis != 0)
            {
                queryable = queryable.Where(s => s.OlcumYapilanTesisId == iTesis);
            }
            
            if (queryable == null)
                response.Status = ResponseStatus.NotFound;

            // The whole filtered result is loaded here, so the count and the paging below run in
            // memory and not in the database.
            var list = queryable.ToList();

            if (list == null)
                response.Status = ResponseStatus.NotFound;

            long count = list.Count();

            // The page count is rounded up, so 250 rows give 3 pages and 0 rows give 0 pages.
            int numberOfPages = (int)Math.Ceiling(count / 100.0);

            // A page past the end falls back to page 1. With 0 rows every page number is past the
            // end, so the result is page 1 with an empty list.
            if (pageNumber > numberOfPages)
                pageNumber = 1;

            // Page 3 of 250 rows skips 200 and takes the last 50, still newest Id first.
            list = list.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            return Task.FromResult(new PagedList<DenetimEmisyonImisyon>(pageNumber, 100, count, list));
        }

        /// <summary>
        /// Fetches one inspection record by request.Uid and maps it into response.Item. This method
        /// validates with IsBaseNotValidToManipulate, not the check used by the list methods.
        /// </summary>
        public DenetimEmisyonImisyonResponse GetEmisyonDenetim(DenetimEmisyonImisyonRequest request)
        {
            var response = new DenetimEmisyonImisyonResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var denetim = _denetimEmisyonImisyonRepository.SelectFirst(x => x.Uid == request.Uid);

            if (denetim == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = DenetimEmisyonImisyonMapper.Map(denetim);

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Deletes one inspection record by Uid after confirming that it exists, so an unknown Uid
        /// returns NotFound instead of attempting a delete.
        /// </summary>
        public DenetimEmisyonImisyonResponse DeleteDenetimEmisyonImisyon(DenetimEmisyonImisyonRequest request)
        {
            var response = new DenetimEmisyonImisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var denetimEmisyonImisyon = _denetimEmisyonImisyonRepository.SelectFirst(x => x.Uid == request.Uid);

            if (denetimEmisyonImisyon == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // When SaveChanges reports false, the failure surfaces as a DeleteBasvuruException
            // carrying the Uid, not as a response status.
            _denetimEmisyonImisyonRepository.Delete(x => x.Uid == request.Uid);
            if (_denetimEmisyonImisyonRepository.SaveChanges())
                response.Status = ResponseStatus.Success;
            else
                throw new DeleteBasvuruException(request.Uid);

            return response;


        }

        /// <summary>
        /// Delegates entirely to GetEmisyonResponse.
        /// </summary>
        public EmisyonResponse GetEmisyon(EmisyonRequest request)
        {
            return GetEmisyonResponse(request);
        }

        /// <summary>
        /// Lists every emission record of one laboratory, unpaged, mapped through EmisyonMapper.
        /// </summary>
        public EmisyonResponse GetEmisyonlar(EmisyonRequest request)
        {
            EmisyonResponse response = new EmisyonResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // A laboratory Uid is required here, unlike the paged variant, where it is an optional
            // filter.
            if (String.IsNullOrEmpty(request.LaboratuvarUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyonlar = _emisyonRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid).OrderByDescending(x => x.Id);

            if (emisyonlar == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // Items are added in the query's Id-descending order.
            foreach (var emisyon in emisyonlar)
            {
                response.Items.Add(EmisyonMapper.Map(emisyon));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        

        /// <summary>
        /// Returns one page of emission records. It uses the same clamping, in-memory paging and
        /// empty-page result for invalid requests as the inspection search above.
        /// </summary>
        public Task<PagedList<Emisyon>> GetEmisyonlarFiltreli(EmisyonRequest request, int pageNumber,string iParametre, int iEmisyonGrubu,int iOlcumNedeni, int iIl, int iEmisyonStatusu, string iLaboratuvar, int iTesis, int iDenetimSonucu,int iEmisyonTuru, string iBaslangicTarihi, string iBitisTarihi)
        {
            if (pageNumber < 1)
                pageNumber = 1;
            var response = new EmisyonResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<Emisyon>(1, 100, 0, Enumerable.Empty<Emisyon>().ToList()));
            }
                        
            // When StringHelper.IsUid accepts request.Uid, the search is first narrowed to that
            // single Uid; otherwise it starts from all records.
            IQueryable<Emisyon> queryable = StringHelper.IsUid(request.Uid) ? _emisyonRepository.SelectAll(n => n.Uid == request.Uid).OrderByDescending(x => x.Id) : _emisyonRepository.SelectAll().OrderByDescending(x => x.Id);
            
            // Filters taken from the request object are applied first. request.IlId and iIl both
            // constrain IlMudurluguId, so when both are set they must be equal for any row to
            // match.
            if (request.TesisId != 0)
            {
                queryable = queryable.Where(n => n.TesisId == request.TesisId);
            }
            if (request.IlId != 0)
            {
                queryable = queryable.Where(n => n.IlMudurluguId == request.IlId);
            }
            if (!String.IsNullOrEmpty(iParametre))
            {                
                // The string Contains runs in reverse, testing whether each parameter Uid occurs
                // inside iParametre, so one string holding several Uids matches any of them. The
                // emission Uids that have a matching parameter are loaded first, and the main
                // query is then limited to that list.
                var emisyonBelgeParametreleriEnties = _emisyonBelgeParametresiRepository.SelectAll(x => iParametre.Contains(x.ParametreUid)).Select(x=>x.EmisyonUid).ToList();
                queryable = queryable.Where(x => emisyonBelgeParametreleriEnties.Contains(x.Uid));
            }
            if (iEmisyonGrubu != 0)
            {
                queryable = queryable.Where(s => s.EmisyonGrubuId == iEmisyonGrubu);
            }
            if (iOlcumNedeni != 0)
            {
                queryable = queryable.Where(s => s.OlcumNedeniId == iOlcumNedeni);
            }
            if (iIl != 0)
            {
                queryable = queryable.Where(s => s.IlMudurluguId == iIl);
            }
            if (iEmisyonStatusu != 0)
            {
                queryable = queryable.Where(s => s.EmisyonStatusuId == iEmisyonStatusu);
            }
            if (!String.IsNullOrEmpty(iLaboratuvar))
            {
                queryable = queryable.Where(s => s.LaboratuvarUid == iLaboratuvar);
            }
            // iTesis is tested against OlcumYapilacakTesisId, while request.TesisId above is
            // tested against TesisId.
            if (iTesis != 0)
            {
                queryable = queryable.Where(s => s.OlcumYapilacakTesisId == iTesis);
            }
            if (iDenetimSonucu != 0)
            {
                queryable = queryable.Where(s => s.DenetimSonucuId == iDenetimSonucu);
            }
            if (iEmisyonTuru != 0)
            {
                queryable = queryable.Where(s => s.EmisyonTuruId == iEmisyonTuru);
            }
            // With both bounds, a record matches only if its measurement start is on or after the
            // start day and its measurement end is on or before the end day. The two bounds
            // therefore check different columns.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                DateTime baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() +" 23:59:59.000");
                queryable = queryable.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi && s.OlcumBitisTarihi <= bitisTarihi);
            }
            else if (!String.IsNullOrEmpty(iBaslangicTarihi))
            {
                DateTime baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                queryable = queryable.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi);
            }
            else if (!String.IsNullOrEmpty(iBitisTarihi))
            {
                DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                queryable = queryable.Where(s => s.OlcumBitisTarihi <= bitisTarihi);
            }

            if (queryable == null)
                response.Status = ResponseStatus.NotFound;

            var list = queryable.ToList();

            if (list == null)
                response.Status = ResponseStatus.NotFound;

            long count = list.Count();

            // Same rule as above: with 100 rows per page, 101 rows give 2 pages.
            int numberOfPages = (int)Math.Ceiling(count / 100.0);

            if (pageNumber > numberOfPages)
                pageNumber = 1;

            list = list.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            return Task.FromResult(new PagedList<Emisyon>(pageNumber, 100, count, list));
        }
    }
}
