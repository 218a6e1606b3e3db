/*
 * Reads, filters, pages, exports and writes analysis measurement records, their document
 * parameters and proficiency records, as part of the AnalizService partial class. Each method
 * validates the request first and returns InvalidRequest early, then queries repository fields
 * declared elsewhere in the class. The filtered list and the Excel export run the same chain of
 * optional filters over a query narrowed by laboratory: the list returns one page of 100 ordered
 * by descending Id, and the export maps every match. The write methods stage a change on the
 * repository and set the status from SaveChanges, mapping the entity back only when the save
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

using System.Threading.Tasks;

namespace Syvaza.Business
{
    public partial class AnalizService : IAnalizService
    {
        #region Analiz Ölçüm İşlemleri

        public AnalizOlcumResponse GetAnalizOlcumler(AnalizOlcumRequest request)
        {
            var response = new AnalizOlcumResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // A LaboratuvarUid that passes StringHelper.IsUid limits the query to that laboratory;
            // any other value, including a missing one, falls through to every record rather than
            // being rejected.
            var entities = StringHelper.IsUid(request.LaboratuvarUid) ? _analizOlcumRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid) : _analizOlcumRepository.SelectAll();
            // NotFound is returned only when the repository yields null; an empty sequence still
            // ends as Success with an empty Items list.
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }


            foreach (var entity in entities)
            {
                response.Items.Add(AnalizOlcumMapper.Map(entity, null));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// The work runs synchronously and is wrapped with Task.FromResult. The page size is fixed
        /// at 100 in every call below.
        /// </summary>
        public Task<PagedList<AnalizOlcum>> GetAnalizOlcumlerFiltreli(AnalizOlcumRequest request, int pageNumber, string iLaboratuvar, string iTaseronLaboratuvar,  string iKapsam, string iParametre, string iBaslangicTarihi, string iBitisTarihi, int iTesis, int iRaporSonucu)
        {
            // Page numbers below 1 are clamped to 1 so the Skip count further down can never be
            // negative.
            if (pageNumber < 1) pageNumber = 1;
            var response = new AnalizOlcumResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                // An invalid request still yields a page object: an empty list with a total of 0
                // at the clamped page number.
                return Task.FromResult(new PagedList<AnalizOlcum>(pageNumber, 100, 0, new List<AnalizOlcum>()));
            }

            var entities = StringHelper.IsUid(request.LaboratuvarUid) ? _analizOlcumRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid) : _analizOlcumRepository.SelectAll();
            if (!string.IsNullOrEmpty(iLaboratuvar)) { entities = entities.Where(s => s.LaboratuvarUid == iLaboratuvar); }
            if (!string.IsNullOrEmpty(iTaseronLaboratuvar))
            {
                // The subcontractor filter works in two steps: collect the AnalizOlcumUid of each
                // document parameter whose TaseronLaboratuvarUid occurs as a substring of
                // iTaseronLaboratuvar (string.Contains), then keep only measurements whose Uid is
                // in that list. Because it is a substring test, one argument string can carry
                // several uids.
                var taseronLabEnties = _analizOlcumBelgeParametresiRepository.SelectAll(x => iTaseronLaboratuvar.Contains(x.TaseronLaboratuvarUid)).Select(x => x.AnalizOlcumUid).ToList();
                entities = entities.Where(x => taseronLabEnties.Contains(x.Uid));
            }
            if (!string.IsNullOrEmpty(iParametre))
            {
                // Same two-step lookup as the subcontractor filter, matching ParametreUid as a
                // substring of iParametre. When both filters are given, a measurement must pass
                // both.
                var parametreEnties = _analizOlcumBelgeParametresiRepository.SelectAll(x => iParametre.Contains(x.ParametreUid)).Select(x => x.AnalizOlcumUid).ToList();
                entities = entities.Where(x => parametreEnties.Contains(x.Uid));
            }
            if (!string.IsNullOrEmpty(iKapsam)) { entities = entities.Where(s => s.KapsamUid == iKapsam); }
            // Zero means no filter for both the facility id and the report result id.
            if (iTesis != 0) { entities = entities.Where(s => s.OlcumYapilacakTesisId==iTesis); }
            if (iRaporSonucu != 0) { entities = entities.Where(s => s.RaporSonucuId == iRaporSonucu); }
            // With both bounds present, the start is moved to 00:00:00 and the end to 23:59:59 of
            // their days. For example, an end value with a time of 14:30 becomes 23:59:59 of that
            // day, so the whole day is included. Each string round-trips through DateTime.Parse
            // and ToShortDateString in the current culture, and an unparseable value throws
            // FormatException.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                DateTime baslangicTarihi = DateTime.Parse((DateTime.Parse(iBaslangicTarihi)).ToShortDateString() + " 00:00:00.000");
                DateTime bitisTarihi = DateTime.Parse((DateTime.Parse(iBitisTarihi)).ToShortDateString() + " 23:59:59.000");
                entities = entities.Where(s => s.AnalizTarihi >= baslangicTarihi && s.AnalizTarihi <= bitisTarihi);
            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi))
            {
                // Only a start date was given, so the range is open at the top.
                DateTime baslangicTarihi = DateTime.Parse((DateTime.Parse(iBaslangicTarihi)).ToShortDateString() + " 00:00:00.000");
                entities = entities.Where(s => s.AnalizTarihi >= baslangicTarihi);
            }
            else if (!string.IsNullOrEmpty(iBitisTarihi))
            {
                // Only an end date was given, so the range is open at the bottom.
                DateTime bitisTarihi = DateTime.Parse((DateTime.Parse(iBitisTarihi)).ToShortDateString() + " 23:59:59.000");
                entities = entities.Where(s => s.AnalizTarihi <= bitisTarihi);
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            // The filters chained above are deferred LINQ operators; they all run when ToList
            // enumerates the query here.
            var belgeIdList = entities.ToList();

            if (belgeIdList == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var totRec = belgeIdList.Count();
            // Pages are counted with rounding up. For example, 250 records give 250 / 100 = 2.5,
            // which rounds up to 3 pages.
            var totalPageCount = (int)Math.Ceiling(totRec / (double)100);

            // A page past the end falls back to page 1; for example, page 5 of 250 records returns
            // the first 100. With no records totalPageCount is 0, so every request resets to page
            // 1 and returns an empty list.
            if (pageNumber > totalPageCount)
            {
                pageNumber = 1;
            }

            // Rows with the highest Id come first. For example, page 3 of 250 records skips 200
            // and takes the remaining 50.
            belgeIdList = belgeIdList.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();
            // The total passed on is the count before paging, so callers can compute the page
            // count themselves.
            return Task.FromResult(new PagedList<AnalizOlcum>(pageNumber, 100, totRec, belgeIdList));
        }

        /// <summary>
        /// Applies the same filter chain as GetAnalizOlcumlerFiltreli, but without paging and
        /// through ExportMap. A change to one filter chain has to be repeated in the other for the
        /// list and the export to match.
        /// </summary>
        public AnalizOlcumExportResponse GetAnalizOlcumlerExcel(AnalizOlcumRequest request, string iLaboratuvar, string iTaseronLaboratuvar, string iKapsam, string iParametre, string iBaslangicTarihi, string iBitisTarihi, int iTesis, int iRaporSonucu)
        {
            var response = new AnalizOlcumExportResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = StringHelper.IsUid(request.LaboratuvarUid) ? _analizOlcumRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid) : _analizOlcumRepository.SelectAll();
            if (!string.IsNullOrEmpty(iLaboratuvar)) { entities = entities.Where(s => s.LaboratuvarUid == iLaboratuvar); }
            if (!string.IsNullOrEmpty(iTaseronLaboratuvar))
            {
                var taseronLabEnties = _analizOlcumBelgeParametresiRepository.SelectAll(x => iTaseronLaboratuvar.Contains(x.TaseronLaboratuvarUid)).Select(x => x.AnalizOlcumUid).ToList();
                entities = entities.Where(x => taseronLabEnties.Contains(x.Uid));
            }
            if (!string.IsNullOrEmpty(iParametre))
            {
                var parametreEnties = _analizOlcumBelgeParametresiRepository.SelectAll(x => iParametre.Contains(x.ParametreUid)).Select(x => x.AnalizOlcumUid).ToList();
                entities = entities.Where(x => parametreEnties.Contains(x.Uid));
            }
            if (!string.IsNullOrEmpty(iKapsam)) { entities = entities.Where(s => s.KapsamUid == iKapsam); }
            if (iTesis != 0) { entities = entities.Where(s => s.OlcumYapilacakTesisId == iTesis); }
            if (iRaporSonucu != 0) { entities = entities.Where(s => s.RaporSonucuId == iRaporSonucu); }
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                DateTime baslangicTarihi = DateTime.Parse((DateTime.Parse(iBaslangicTarihi)).ToShortDateString() + " 00:00:00.000");
                DateTime bitisTarihi = DateTime.Parse((DateTime.Parse(iBitisTarihi)).ToShortDateString() + " 23:59:59.000");
                entities = entities.Where(s => s.AnalizTarihi >= baslangicTarihi && s.AnalizTarihi <= bitisTarihi);
            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi))
            {
                DateTime baslangicTarihi = DateTime.Parse((DateTime.Parse(iBaslangicTarihi)).ToShortDateString() + " 00:00:00.000");
                entities = entities.Where(s => s.AnalizTarihi >= baslangicTarihi);
            }
            else if (!string.IsNullOrEmpty(iBitisTarihi))
            {
                DateTime bitisTarihi = DateTime.Parse((DateTime.Parse(iBitisTarihi)).ToShortDateString() + " 23:59:59.000");
                entities = entities.Where(s => s.AnalizTarihi <= bitisTarihi);
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            // Every matching record is mapped with no page limit, so the size of the export grows
            // with the filtered result.
            foreach (var entity in entities)
            {
                response.Items.Add(AnalizOlcumMapper.ExportMap(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region Analiz Ölçüm Belgesi Parametresi

        /// <summary>
        /// Returns the document parameters of one measurement: request.Uid is matched against
        /// AnalizOlcumUid, not against the parameter's own Uid.
        /// </summary>
        public AnalizOlcumBelgeParametresiResponse GetAnalizOlcumBelgeParametresi(AnalizOlcumBelgeParametresiRequest request)
        {
            var response = new AnalizOlcumBelgeParametresiResponse();

            // Only the uid format is checked here; the rest of the request is not validated.
            if (request.Uid.IsNotUid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _analizOlcumBelgeParametresiRepository.SelectAll(x => x.AnalizOlcumUid == request.Uid);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(AnalizOlcumBelgeParametresiMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion



        #region Analiz Yeterlik İşlemleri

        public AnalizYeterlikResponse AddAnalizYeterlik(AnalizYeterlikRequest request)
        {
            var response = new AnalizYeterlikResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // A proficiency record is created only when its laboratory exists; the loaded
            // laboratory entity is passed on to the mapper.
            var analizLaboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (analizLaboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                // The requested laboratory uid is added to the inner description so the caller can
                // see which lookup failed.
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            // A null entity argument makes MapRequest return the record to insert, built from the
            // request and the laboratory.
            var analizYeterlik = AnalizYeterlikMapper.MapRequest(request, null, analizLaboratuvar);
            // Insert only stages the new row with request.Guncelleyen; nothing is persisted until
            // SaveChanges on the next line.
            _analizYeterlikRepository.Insert(analizYeterlik, request.Guncelleyen);
            // A false result from SaveChanges becomes InvalidDatabase, and Item is then left
            // unset.
            response.Status = _analizYeterlikRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = AnalizYeterlikMapper.Map(analizYeterlik);
            }
            return response;
        }

        public AnalizYeterlikResponse UpdateAnalizYeterlik(AnalizYeterlikRequest request)
        {
            var response = new AnalizYeterlikResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Update needs an existing record with the same Uid; when none exists, NotFound is
            // returned and nothing is staged.
            var entity = _analizYeterlikRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // The return value of MapRequest is not used; Update and Map below both work on the
            // loaded entity. The laboratory argument is null here, so an update does not look up
            // the laboratory again.
            AnalizYeterlikMapper.MapRequest(request, entity, null);
            _analizYeterlikRepository.Update(entity, request.Guncelleyen);
            response.Status = _analizYeterlikRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = AnalizYeterlikMapper.Map(entity);
            }
            return response;
        }

        public AnalizYeterlikResponse DeleteAnalizYeterlik(AnalizYeterlikRequest request)
        {
            var response = new AnalizYeterlikResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Deletes by predicate without loading the record first, so an unknown Uid does not
            // produce NotFound; the status depends only on SaveChanges.
            _analizYeterlikRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _analizYeterlikRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        #endregion

    }
}
