/*
 * Lists laboratories linked by cooperation parameter records, the records between two labs, and
 * laboratory devices, either as 100-row pages or as full lists for export. The paged methods load
 * the whole filtered query into memory, count it, reset an out-of-range page number, then sort by
 * Id descending and cut out 100 rows. They wrap that synchronous result in a finished Task.
 * Cooperation lookups run in two steps: they collect distinct laboratory Uids from the parameter
 * repository, then load the laboratories with those Uids. The domestic queries read records of the
 * Yurtici type, and the abroad query reads records of the Yurtdisi type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Dynamic;
using System.Threading.Tasks;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Repository;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Models;
using System.Linq.Expressions;
using Syvaza.Business.Mappers;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        /// <summary>
        /// Returns one 100-row page of laboratories chosen by iIsbirligiSorgulamaTuru. Every
        /// cooperation branch reads only parameter records whose IsbirligiTipiId is the Yurtici
        /// value.
        /// </summary>
        public Task<PagedList<Laboratuvar>> GetIsbirligiLaboratuvarlar(LaboratuvarRequest request, int pageNumber, int iIsbirligiSorgulamaTuru)
        {
            // Page numbers below 1, including 0 and negatives, are treated as the first page.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }

            var response = new LaboratuvarResponse();

            // An invalid request returns an empty page with a total of 0 at once, before any
            // repository read.
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<Laboratuvar>(pageNumber, 100, 0, new List<Laboratuvar>()));
            }

            //yurtici
            var query = _laboratuvarRepository.SelectAll(x => x.Uid == request.Uid);

            // If the type matches none of the three branches, the query built above stays in force
            // and returns only the requesting lab itself. This branch reads records where the
            // requester is the IsBirligiLaboratuvarUid and collects their LaboratuvarUid, so it
            // returns the labs on the owner side of those records.
            if (iIsbirligiSorgulamaTuru == (int)IsbirligiSorgulamaTuru.Laboratuvarlarimız) //ben kime bu işi seçtirdim
            {
                // Distinct and ToList run the id query here, so the next filter tests Uids against
                // an in-memory list, and duplicate links yield each lab once.
                var laboratuvarIds = _laboratuvarIsbirligiParametresiRepository
                    .SelectAll(x => x.IsBirligiLaboratuvarUid == request.Uid && x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value)
                    .Select(x => x.LaboratuvarUid).Distinct().ToList();
                query = _laboratuvarRepository.SelectAll(x => laboratuvarIds.Contains(x.Uid));
            }
            else if (iIsbirligiSorgulamaTuru == (int)IsbirligiSorgulamaTuru.AnlasmaYaptiklarimiz) //kim benim işimi seçti
            {
                // This is the opposite direction: records owned by the requester give their
                // partner IsBirligiLaboratuvarUid values.
                var laboratuvarIds = _laboratuvarIsbirligiParametresiRepository
                   .SelectAll(x => x.LaboratuvarUid == request.Uid && x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value)
                   .Select(x => x.IsBirligiLaboratuvarUid).Distinct().ToList();
                query = _laboratuvarRepository.SelectAll(x => laboratuvarIds.Contains(x.Uid));
            }
            else if (iIsbirligiSorgulamaTuru == (int)IsbirligiSorgulamaTuru.Hepsi)
            {
                // This branch does not use request.Uid; it returns every lab that appears as a
                // partner in any domestic record.
                var laboratuvarIds = _laboratuvarIsbirligiParametresiRepository
                   .SelectAll(x => x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value)
                   .Select(x => x.IsBirligiLaboratuvarUid).Distinct().ToList();
                query = _laboratuvarRepository.SelectAll(x => laboratuvarIds.Contains(x.Uid));
            }

            if (query == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            // The full result is loaded here, so counting and paging happen in memory and not in
            // the database.
            var laboratuvarlar = query.ToList();
            long entityCount = laboratuvarlar.Count();
            // For example, 250 labs gives Ceiling(2.5) = 3 pages, so a request for page 5 is reset
            // to page 1. With 0 rows pageCount is 0, so every page number resets to 1 and an empty
            // list is returned.
            var pageCount = (int)Math.Ceiling(entityCount / 100d);
            if (pageNumber > pageCount)
            {
                pageNumber = 1;
            }

            // Newest first by Id. Page 3 of 250 rows skips 200 and takes the remaining 50.
            laboratuvarlar = laboratuvarlar.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            return Task.FromResult(new PagedList<Laboratuvar>(pageNumber, 100, entityCount, laboratuvarlar));
        }

        /// <summary>
        /// Lists every cooperation parameter record, of any type, whose owner is request.Uid and
        /// whose partner is request.IsbirligiLaboratuvarUid. Swapping the two Uids would return the
        /// other lab's records instead. Each record is mapped by
        /// LaboratuvarIsbirligiParametresiMapper.Map.
        /// </summary>
        public LaboratuvarDetayAdim5Response GetIsbirligiMKPMTable(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }


            var query = _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.IsBirligiLaboratuvarUid == request.IsbirligiLaboratuvarUid);
            if (query == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // Enumeration runs the query. Success is set even when no record matches.
            foreach (var item in query)
            {
                response.Items.Add(LaboratuvarIsbirligiParametresiMapper.Map(item));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns one 100-row page of devices. The Aktif flag always filters, while each text
        /// filter applies only when its argument is non-empty. Validation here uses IsBaseNotValid,
        /// not the IsBaseNotValidToManipulate check used by the cooperation methods.
        /// </summary>
        public Task<PagedList<LaboratuvarCihazi>> GetCihazlar(LaboratuvarCihaziRequest request, int pageNumber, string iLaboratuvar, string iCihazAdi, string iMarka, string iSeriNumarasi, bool iAktif)
        {
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }

            var response = new LaboratuvarPersoneliResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<LaboratuvarCihazi>(pageNumber, 100, 0, new List<LaboratuvarCihazi>()));
            }

            // Each later Where narrows this IQueryable, so all active filters combine with AND and
            // run as one query at ToList.
            IQueryable<LaboratuvarCihazi> query = _laboratuvarCihaziRepository.SelectAll(x => x.Aktif == iAktif).OrderByDescending(x => x.Id);

            // The laboratory filter needs an exact LaboratuvarUid match.
            if (!string.IsNullOrEmpty(iLaboratuvar))
            {
                query = query.Where(s => s.LaboratuvarUid == iLaboratuvar);
            }

            // Name, brand and serial number filters match substrings.
            if (!string.IsNullOrEmpty(iCihazAdi))
            {
                query = query.Where(s => s.Ad.Contains(iCihazAdi));
            }

            if (!string.IsNullOrEmpty(iMarka))
            {
                query = query.Where(s => s.Marka.Contains(iMarka));
            }

            if (!string.IsNullOrEmpty(iSeriNumarasi))
            {
                query = query.Where(s => s.SeriNo.Contains(iSeriNumarasi));
            }

            if (query == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            var laboratuvarCihazlar = query.ToList();

            if (laboratuvarCihazlar == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            long entityCount = laboratuvarCihazlar.Count();
            var pageCount = (int)Math.Ceiling(entityCount / 100d);
            if (pageNumber > pageCount)
            {
                pageNumber = 1;
            }

            // The sort is applied again on the list because slicing happens in memory. Page
            // numbering and reset follow the same rules as for laboratories.
            laboratuvarCihazlar = laboratuvarCihazlar.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            return Task.FromResult(new PagedList<LaboratuvarCihazi>(pageNumber, 100, entityCount, laboratuvarCihazlar));
        }

        /// <summary>
        /// Applies the same filters as GetCihazlar, but pageNumber is never read. Every matching
        /// device is mapped by LaboratuvarCihaziMapper.ExportMap, with no count or slicing.
        /// </summary>
        public LaboratuvarCihaziExportResponse GetCihazlarExcel(LaboratuvarCihaziRequest request, int pageNumber, string iLaboratuvar, string iCihazAdi, string iMarka, string iSeriNumarasi, bool iAktif)
        {
            var response = new LaboratuvarCihaziExportResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            IQueryable<LaboratuvarCihazi> query = _laboratuvarCihaziRepository.SelectAll(x => x.Aktif == iAktif).OrderByDescending(x => x.Id);

            if (!string.IsNullOrEmpty(iLaboratuvar))
            {
                query = query.Where(s => s.LaboratuvarUid == iLaboratuvar);
            }

            if (!string.IsNullOrEmpty(iCihazAdi))
            {
                query = query.Where(s => s.Ad.Contains(iCihazAdi));
            }

            if (!string.IsNullOrEmpty(iMarka))
            {
                query = query.Where(s => s.Marka.Contains(iMarka));
            }

            if (!string.IsNullOrEmpty(iSeriNumarasi))
            {
                query = query.Where(s => s.SeriNo.Contains(iSeriNumarasi));
            }


            if (query == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            // Enumerating the query runs it; Success follows once all rows are mapped.
            foreach (var item in query)
            {
                response.Items.Add(LaboratuvarCihaziMapper.ExportMap(item));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Export counterpart of GetIsbirligiLaboratuvarlar, with the same three cooperation
        /// branches and the same fallback to the requester's own lab. Every matching lab is mapped
        /// by LaboratuvarMapper.ExportMap, in no set order. pageNumber is not read.
        /// </summary>
        public LaboratuvarExportResponse GetIsbirligiLaboratuvarlarExcel(LaboratuvarRequest request, int pageNumber, int iIsbirligiSorgulamaTuru)
        {
            var response = new LaboratuvarExportResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            //yurtici
            var query = _laboratuvarRepository.SelectAll(x => x.Uid == request.Uid);

            // The requester is the partner here, and the owner-side LaboratuvarUid values are
            // returned.
            if (iIsbirligiSorgulamaTuru == (int)IsbirligiSorgulamaTuru.Laboratuvarlarimız) //ben kime bu işi seçtirdim
            {
                var laboratuvarIds = _laboratuvarIsbirligiParametresiRepository
                    .SelectAll(x => x.IsBirligiLaboratuvarUid == request.Uid && x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value)
                    .Select(x => x.LaboratuvarUid).Distinct().ToList();
                query = _laboratuvarRepository.SelectAll(x => laboratuvarIds.Contains(x.Uid));
            }
            else if (iIsbirligiSorgulamaTuru == (int)IsbirligiSorgulamaTuru.AnlasmaYaptiklarimiz) //kim benim işimi seçti
            {
                // The requester is the owner here, and partner Uids are returned.
                var laboratuvarIds = _laboratuvarIsbirligiParametresiRepository
                   .SelectAll(x => x.LaboratuvarUid == request.Uid && x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value)
                   .Select(x => x.IsBirligiLaboratuvarUid).Distinct().ToList();
                query = _laboratuvarRepository.SelectAll(x => laboratuvarIds.Contains(x.Uid));
            }
            else if (iIsbirligiSorgulamaTuru == (int)IsbirligiSorgulamaTuru.Hepsi)
            {
                // As in the paged version, this branch does not use request.Uid and covers every
                // domestic partner lab.
                var laboratuvarIds = _laboratuvarIsbirligiParametresiRepository
                   .SelectAll(x => x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value)
                   .Select(x => x.IsBirligiLaboratuvarUid).Distinct().ToList();
                query = _laboratuvarRepository.SelectAll(x => laboratuvarIds.Contains(x.Uid));
            }

            if (query == null)
            {
                response.Status = ResponseStatus.NotFound;
            }


            foreach (var item in query)
            {
                response.Items.Add(LaboratuvarMapper.ExportMap(item));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        // YURTDIŞI Laboratuvarlar
        public Task<PagedList<LaboratuvarIsbirligiParametresi>> GetYurtdisiIsbirligiLaboratuvarlar(LaboratuvarRequest request, int pageNumber)
        {
            // Abroad cooperation comes back as raw parameter records owned by request.Uid, not as
            // laboratories. No partner lab is loaded, because such records are read only from the
            // owner side.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }

            var response = new LaboratuvarIsbirligiParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<LaboratuvarIsbirligiParametresi>(pageNumber, 100, 0, new List<LaboratuvarIsbirligiParametresi>()));
            }

            // Filters on both the Yurtdisi type and the owner Uid in one repository call.
            var query = _laboratuvarIsbirligiParametresiRepository
                    .SelectAll(x => x.IsbirligiTipiId == IsbirligiTipi.Yurtdisi.Value && x.LaboratuvarUid == request.Uid);

            if (query == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            // The records are loaded into memory before counting, just as in the laboratory
            // listing.
            var laboratuvarIsbirligiParametreleri = query.ToList();
            long entityCount = laboratuvarIsbirligiParametreleri.Count();
            var pageCount = (int)Math.Ceiling(entityCount / 100d);
            if (pageNumber > pageCount)
            {
                pageNumber = 1;
            }

            // The same 100-row slice, newest Id first. An out-of-range page has already been reset
            // to 1 above.
            laboratuvarIsbirligiParametreleri = laboratuvarIsbirligiParametreleri.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            return Task.FromResult(new PagedList<LaboratuvarIsbirligiParametresi>(pageNumber, 100, entityCount, laboratuvarIsbirligiParametreleri));
        }
    }
}
