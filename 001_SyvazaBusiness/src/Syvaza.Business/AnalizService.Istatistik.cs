/*
 * Serves lab-analysis parameter lookups and a filtered, paged statistics listing. The three lookup
 * methods share one flow: a request failing IsBaseNotValid gets InvalidRequest, a repository is
 * queried, a null result gets NotFound, and otherwise entities are mapped into the response with
 * Success. GetIstatistik narrows all AnalizLaboratuvar records by each filter that was supplied,
 * joining the filters with AND. Most filters first collect AnalizLaboratuvarUid values from a
 * related repository and then keep only the records whose Uid is in that list. It returns one
 * 100-item page ordered by Id descending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public partial class AnalizService : IAnalizService
    {
        /// <summary>
        /// Returns the belge parameters whose ParametreUid appears in request.Parametreler. Only a
        /// null repository result gives NotFound, so a lookup that matches nothing still returns
        /// Success with an empty Items list.
        /// </summary>
        public AnalizLaboratuvarBelgeParametresiResponse GetYetkiliParametre(ParametreYetkiliKullaniciRequest request)
        {
            var analizLaboratuvarBelgeParametreResponse = new AnalizLaboratuvarBelgeParametresiResponse();
            if (request.IsBaseNotValid())
            {
                analizLaboratuvarBelgeParametreResponse.Status = ResponseStatus.InvalidRequest;
                return analizLaboratuvarBelgeParametreResponse;
            }
            var AnalizLaboratuvarBelgeParametresiEntities = _analizLaboratuvarBelgeParametresiRepository.SelectAll(x => request.Parametreler.Contains(x.ParametreUid));
            if (AnalizLaboratuvarBelgeParametresiEntities == null)
            {
                analizLaboratuvarBelgeParametreResponse.Status = ResponseStatus.NotFound;
                return analizLaboratuvarBelgeParametreResponse;
            }

            foreach (var AnalizLaboratuvarBelgeParametresiEntit in AnalizLaboratuvarBelgeParametresiEntities)
            {
                analizLaboratuvarBelgeParametreResponse.Items.Add(AnalizLaboratuvarBelgeParametresiMapper.Map(AnalizLaboratuvarBelgeParametresiEntit));
            }
            analizLaboratuvarBelgeParametreResponse.Status = ResponseStatus.Success;
            return analizLaboratuvarBelgeParametreResponse;
        }

        /// <summary>
        /// Same flow as GetYetkiliParametre, but it keeps only the rows whose ParametreUid equals
        /// request.Uid. An empty match still reports Success.
        /// </summary>
        public AnalizLaboratuvarBelgeParametresiResponse GetParametreler(AnalizLaboratuvarBelgeParametresiRequest request)
        {
            var analizLaboratuvarBelgeParametreResponse = new AnalizLaboratuvarBelgeParametresiResponse();
            if (request.IsBaseNotValid())
            {
                analizLaboratuvarBelgeParametreResponse.Status = ResponseStatus.InvalidRequest;
                return analizLaboratuvarBelgeParametreResponse;
            }
            var AnalizLaboratuvarBelgeParametresiEntities = _analizLaboratuvarBelgeParametresiRepository.SelectAll(x => x.ParametreUid == request.Uid);
            if (AnalizLaboratuvarBelgeParametresiEntities == null)
            {
                analizLaboratuvarBelgeParametreResponse.Status = ResponseStatus.NotFound;
                return analizLaboratuvarBelgeParametreResponse;
            }
            
            foreach (var AnalizLaboratuvarBelgeParametresiEntit in AnalizLaboratuvarBelgeParametresiEntities)
            {
                analizLaboratuvarBelgeParametreResponse.Items.Add(AnalizLaboratuvarBelgeParametresiMapper.Map(AnalizLaboratuvarBelgeParametresiEntit));
            }
            analizLaboratuvarBelgeParametreResponse.Status = ResponseStatus.Success;
            return analizLaboratuvarBelgeParametreResponse;
        }
        /// <summary>
        /// Looks up a single Parametre by Uid. The first match is mapped into Item, and no match
        /// gives NotFound with Item left unset.
        /// </summary>
        public ParametreResponse GetVarsayilanMetot(ParametreRequest request)
        {
            var ParametreResponse = new ParametreResponse();
            if (request.IsBaseNotValid())
            {
                ParametreResponse.Status = ResponseStatus.InvalidRequest;
                return ParametreResponse;
            }
            var ParametreEntitie = _parametreRepository.SelectFirst(x => x.Uid == request.Uid);
            if (ParametreEntitie == null)
            {
                ParametreResponse.Status = ResponseStatus.NotFound;
                return ParametreResponse;
            }

            var ParametreDto = ParametreMapper.Map(ParametreEntitie);
            ParametreResponse.Item = ParametreDto;
            ParametreResponse.Status = ResponseStatus.Success;
            return ParametreResponse;
        }

        /// <summary>
        /// Zero for an int filter and null or empty for a string filter both mean "not applied".
        /// Each applied filter is added with Where, so a record must pass every one of them. The
        /// work runs synchronously and is wrapped in Task.FromResult.
        /// </summary>
        public Task<PagedList<AnalizLaboratuvar>> GetIstatistik(AnalizLaboratuvarRequest request,int pageNumber,string iParametre, string iMobilNumune, string iTablo, string iMevzuat, string iNumuneyiTeslimAlanPersonel, string iLabUlasmaTarihBaslangic, string iLabUlasmaTarihBitis,int iTesis,int iIlMudurlugu,int iNumuneCinsi,int iNumuneninAlinisAmaci)
        {
            // Raises page numbers below one to page 1, so the Skip offset below can never go
            // negative.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            var analizLaboratuvarResponse = new AnalizLaboratuvarResponse();
            // An invalid request yields an empty first page with a total of 0 rather than an error
            // status.
            if (request.IsBaseNotValid())
            {
                analizLaboratuvarResponse.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<AnalizLaboratuvar>(pageNumber, 100, 0, new List<AnalizLaboratuvar>()));
            }
            var analizLaboratuvarEntities = _analizLaboratuvarRepository.SelectAll();

            if (!string.IsNullOrEmpty(iParametre))
            {
                // iParametre is a single string, so string.Contains performs a substring test
                // here. A ParametreUid matches whenever its text occurs anywhere in iParametre,
                // for example inside a joined list of uids.
                var parametreEnties = _analizLaboratuvarBelgeParametresiRepository.SelectAll(x => iParametre.Contains(x.ParametreUid)).Select(x => x.AnalizLaboratuvarUid).ToList();
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(x => parametreEnties.Contains(x.Uid));
            }
            if (!string.IsNullOrEmpty(iTablo))
            {
                var tabloEnties = _numuneBilgisiRepository.SelectAll(x => x.TabloUid == iTablo).Select(x => x.AnalizLaboratuvarUid).ToList();
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(x => tabloEnties.Contains(x.Uid));
            }
            if (!string.IsNullOrEmpty(iMevzuat))
            {
                var mevzuatEnties = _numuneBilgisiRepository.SelectAll(x => x.MevzuatUid == iMevzuat).Select(x => x.AnalizLaboratuvarUid).ToList();
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(x => mevzuatEnties.Contains(x.Uid));
            }
            if (!string.IsNullOrEmpty(iNumuneyiTeslimAlanPersonel))
            {
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(s => s.LaboratuvarPersoneliUid == iNumuneyiTeslimAlanPersonel);
            }
            // The date filter applies only when both bounds are non-empty. A single bound on its
            // own is ignored.
            if (iLabUlasmaTarihBaslangic != null && iLabUlasmaTarihBitis != null && iLabUlasmaTarihBaslangic != "" && iLabUlasmaTarihBitis != "")
            {
                // Drops the time part by formatting the parsed value as a short date and reparsing
                // it with a fixed time. A start value given at 14:20 becomes 00:00:00 of that day,
                // so the range covers whole days. Both parses use the current culture.
                DateTime baslangicTarihi = DateTime.Parse(DateTime.Parse(iLabUlasmaTarihBaslangic).ToShortDateString() + " 00:00:00.000");
                // The end bound becomes 23:59:59 of its day. Values later within that last second
                // fall outside the range.
                DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iLabUlasmaTarihBitis).ToShortDateString() + " 23:59:59.000");
                // The nullable casts compare against the nullable LaboratuvaraUlasmaTarihi.
                // Samples with no arrival date fail both comparisons and are excluded.
                var tarihAraligiEnties = _numuneRepository.SelectAll(x => x.LaboratuvaraUlasmaTarihi >= (DateTime?)baslangicTarihi && x.LaboratuvaraUlasmaTarihi <= (DateTime?)bitisTarihi).Select(x => x.AnalizLaboratuvarUid).ToList();
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(x => tarihAraligiEnties.Contains(x.Uid));
            }
            if(iTesis != 0)
            {
                var tesisEnties = _numuneRepository.SelectAll(x => x.TesisId == iTesis).Select(x => x.AnalizLaboratuvarUid).ToList();
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(x => tesisEnties.Contains(x.Uid));
            }
            if(iIlMudurlugu != 0)
            {
                var ilMudurluguEnties = _numuneRepository.SelectAll(x => x.IlMudurluguId == iIlMudurlugu).Select(x => x.AnalizLaboratuvarUid).ToList();
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(x => ilMudurluguEnties.Contains(x.Uid));
            }
            if(iNumuneCinsi != 0)
            {
                // NumuneCinsi and NumuneninAlinisAmaci are fields on the record itself, so these
                // filters need no lookup in another repository.
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(s => s.NumuneCinsiId == iNumuneCinsi);
            }
            if(iNumuneninAlinisAmaci != 0)
            {
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(s => s.NumuneninAlinisAmaciId == iNumuneninAlinisAmaci);
            }
            if(!string.IsNullOrEmpty(iMobilNumune))
            {

                // Compares MobilArac to iMobilNumune by exact equality, unlike the substring test
                // used for iParametre.
                var mobilNumuneEnties = _numuneRepository.SelectAll(x => x.MobilArac == iMobilNumune).Select(x => x.AnalizLaboratuvarUid).ToList();
                analizLaboratuvarEntities = analizLaboratuvarEntities.Where(x => mobilNumuneEnties.Contains(x.Uid));
            }

            if (analizLaboratuvarEntities == null)
            {
                analizLaboratuvarResponse.Status = ResponseStatus.NotFound;
            }

            // Materializes the combined filters once, so the total count and the page slice come
            // from the same list.
            var analizLaboratuvarEnts = analizLaboratuvarEntities.ToList();

            if (analizLaboratuvarEnts == null)
            {
                analizLaboratuvarResponse.Status = ResponseStatus.NotFound;
            }

            //Get Total Count
            var count = analizLaboratuvarEnts.Count();

            //Get the number of pages
            var numberOfPages = (int)Math.Ceiling((double)count / 100);

            // An out-of-range page falls back to page 1 instead of returning an empty page. With
            // 250 records there are ceil(250/100) = 3 pages, so a request for page 5 returns page
            // 1. With 0 records, numberOfPages is 0 and any page becomes 1 with an empty list.
            if (pageNumber > numberOfPages)
            {
                // Set first page.
                pageNumber = 1;
            }
            // ToList
            analizLaboratuvarEnts = analizLaboratuvarEnts.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();
            // The slice is taken with newest Id first. For page 3 of 250 records, Skip(200) and
            // Take(100) leave 50 items, while count still carries the full total of 250.
            return Task.FromResult(new PagedList<AnalizLaboratuvar>(pageNumber, 100, count, analizLaboratuvarEnts));
        }
    }
}
