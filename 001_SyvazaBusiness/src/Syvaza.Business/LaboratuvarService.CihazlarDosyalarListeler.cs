/*
 * Covers the lab-device lookups, attaching a file to a lab, and the lookup lists and paged listing
 * built from a lab's document-parameter rows. Each method checks the request with a validation
 * extension, then queries a repository with a filter. Results are either mapped into a response or
 * projected into Uid/name pairs, and a ResponseStatus is set. The four List<KeyValue> methods
 * share one pattern: collect the distinct Uids of one column from the lab's document-parameter
 * rows, then fetch the names from the matching repository. AddLaboratuvarDosyasi saves first and
 * then calls GetLaboratuvar to return the lab.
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
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        /// <summary>
        /// Looks up one device by request.Uid. An invalid request gives InvalidRequest, no match
        /// gives NotFound, and a match is mapped into Item with Success.
        /// </summary>
        public LaboratuvarCihaziResponse GetLaboratuvarCihazi(LaboratuvarCihaziRequest request)
        {
            var response = new LaboratuvarCihaziResponse();
            // This method uses IsBaseNotValidToManipulate, while the list method below uses
            // IsBaseNotValid.
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var laboratuvarCihazi = _laboratuvarCihaziRepository.SelectFirst(x => x.Uid == request.Uid);
            if (laboratuvarCihazi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = LaboratuvarCihaziMapper.Map(laboratuvarCihazi);
            response.Status = ResponseStatus.Success;
            return response;
        }

        public LaboratuvarCihaziResponse GetLaboratuvarCihazlari(LaboratuvarCihaziRequest request)
        {
            var response = new LaboratuvarCihaziResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            IOrderedQueryable<LaboratuvarCihazi> laboratuvarCihazlar;
            // When LaboratuvarUid passes StringHelper.IsUid, the list is limited to that lab;
            // otherwise devices of every lab are listed. Both branches keep active devices whose
            // usage window contains the current time: KullanimBaslangic at or before now, and
            // KullanimBitis null (open-ended) or at or after now. A device started yesterday with
            // no end is listed; one that ended yesterday is not. Results come newest Id first.
            if (StringHelper.IsUid(request.LaboratuvarUid))
            {
                laboratuvarCihazlar =
                _laboratuvarCihaziRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid &&
                    x.Aktif
                    && x.KullanimBaslangic <= DateTime.Now
                                    && (x.KullanimBitis >= DateTime.Now || x.KullanimBitis == null)).OrderByDescending(x => x.Id);
            }
            else
            {
                laboratuvarCihazlar =
                _laboratuvarCihaziRepository.SelectAll(x =>
                                         x.Aktif
                                        && x.KullanimBaslangic <= DateTime.Now
                                        && (x.KullanimBitis >= DateTime.Now || x.KullanimBitis == null)).OrderByDescending(x => x.Id);
            }
            if (laboratuvarCihazlar == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // An empty query result passes the null check above and gives Success with an empty
            // Items list.
            foreach (var laboratuvarCihazi in laboratuvarCihazlar)
            {
                response.Items.Add(LaboratuvarCihaziMapper.Map(laboratuvarCihazi));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// request.Uid is compared with LaboratuvarUid here, so in this call the Uid names the lab,
        /// not a device. A non-empty Items list means the serial number already exists among that
        /// lab's active devices.
        /// </summary>
        public LaboratuvarCihaziResponse CihazSeriNoVarmi(LaboratuvarCihaziRequest request)
        {
            var response = new LaboratuvarCihaziResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var laboratuvarCihazlari =
                _laboratuvarCihaziRepository.SelectAll(x => x.SeriNo == request.SeriNo && x.Aktif && x.LaboratuvarUid == request.Uid);
            if (laboratuvarCihazlari == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var laboratuvarCihazi in laboratuvarCihazlari)
            {
                response.Items.Add(LaboratuvarCihaziMapper.Map(laboratuvarCihazi));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// The file is checked before the lab. Either one missing gives InvalidRelatedEntity, with
        /// InnerDescription naming the Uid that was not found.
        /// </summary>
        public LaboratuvarResponse AddLaboratuvarDosyasi(LaboratuvarDetayAdim3Request request)
        {
            var response = new LaboratuvarResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var dosya = _dosyaRepository.SelectFirst(x => x.Uid == request.DosyaUid);
            if (dosya == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Dosya Bulunamadı > " + request.DosyaUid;
                return response;
            }
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }


            // Builds the link entity from the request and the two loaded entities; the second
            // argument is passed as null.
            var laboratuvarDosyasi = LaboratuvarDosyasiMapper.MapRequest(request, null, dosya, laboratuvar);
            _laboratuvarDosyasiRepository.Insert(laboratuvarDosyasi, request.Guncelleyen);
            // A failed SaveChanges returns InvalidDatabase at once, and the lab is not reloaded.
            response.Status = _laboratuvarDosyasiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess) return response;
            // On success the lab is reloaded through GetLaboratuvar with Guncelleyen fixed at 1.
            // The caller then receives that call's response and status, not the save status.
            var laboratuvarRequest = new LaboratuvarRequest
            {
                Guncelleyen = 1,
                Uid = request.LaboratuvarUid
            };
            var kurumResult =
                GetLaboratuvar(laboratuvarRequest);
            return kurumResult;
        }

        /// <summary>
        /// An invalid request reaches the caller only as an empty list, the same result as a lab
        /// with no parameter rows.
        /// </summary>
        public List<KeyValue> GetLaboratuvarMevzuatlar(LaboratuvarRequest request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }
            // Distinct removes repeats, since many parameter rows can share one Mevzuat. The
            // materialized Uid list then filters the Mevzuat repository, giving Key = Uid and
            // Value = Ad.
            var mevzuatUids = _laboratuvarBelgeParametresiRepository
                    .SelectAll(x => x.LaboratuvarUid == request.Uid).Select(x => x.MevzuatUid).Distinct().ToList();
            var mevzuatlar = _mevzuatRepository.SelectAll(x => mevzuatUids.Contains(x.Uid)).Select(x => new KeyValue
            {
                Key = x.Uid,
                Value = x.Ad
            }).ToList();
            response.Status = ResponseStatus.Success;
            return mevzuatlar;
        }

        /// <summary>
        /// Same pattern as the Mevzuat list, using the KapsamUid column and the Kapsam repository.
        /// </summary>
        public List<KeyValue> GetLaboratuvarKapsamlar(LaboratuvarRequest request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }
            var kapsamUids = _laboratuvarBelgeParametresiRepository
                        .SelectAll(x => x.LaboratuvarUid == request.Uid).Select(x => x.KapsamUid).Distinct().ToList();
            var kapsamlar = _kapsamRepository.SelectAll(x => kapsamUids.Contains(x.Uid)).Select(x => new KeyValue
            {
                Key = x.Uid,
                Value = x.Ad
            }).ToList();
            response.Status = ResponseStatus.Success;
            return kapsamlar;
        }


        /// <summary>
        /// Same pattern, using the ParametreUid column and the Parametre repository.
        /// </summary>
        public List<KeyValue> GetLaboratuvarParametreler(LaboratuvarRequest request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }
            var parametreUids = _laboratuvarBelgeParametresiRepository
                    .SelectAll(x => x.LaboratuvarUid == request.Uid).Select(x => x.ParametreUid).Distinct().ToList();
            var parametreler = _parametreRepository.SelectAll(x => parametreUids.Contains(x.Uid)).Select(x => new KeyValue
            {
                Key = x.Uid,
                Value = x.Ad
            }).ToList();
            response.Status = ResponseStatus.Success;
            return parametreler;
        }

        public List<KeyValue> GetLaboratuvarMetotlar(LaboratuvarRequest request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }
            var metotUids = _laboratuvarBelgeParametresiRepository
                        .SelectAll(x => x.LaboratuvarUid == request.Uid).Select(x => x.MetotUid).Distinct().ToList();
            // Unlike the other lists, the value joins Ad and Aciklama: Ad "X" with Aciklama "Y"
            // gives "X - Y".
            var metotlar = _metotRepository.SelectAll(x => metotUids.Contains(x.Uid)).Select(x => new KeyValue
            {
                Key = x.Uid,
                Value = x.Ad + " - " + x.Aciklama
            }).ToList();
            response.Status = ResponseStatus.Success;
            return metotlar;
        }

        /// <summary>
        /// Filters a lab's document-parameter rows, loads all matches, and returns one page of 50,
        /// newest Id first, as an already completed Task.
        /// </summary>
        public Task<PagedList<LaboratuvarBelgeParametresi>> GetLaboratuvarBelgeParametresi(LaboratuvarRequest request, int pageNumber, string searchString, string iMevzuat, string iKapsam, string iParametre, string iMetot)
        {
            // Page numbers below 1, such as 0 or -3, become 1.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            var response = new LaboratuvarResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                // An invalid request returns an empty page with total 0. The size argument here is
                // 100, while the normal path uses 50.
                return Task.FromResult(new PagedList<LaboratuvarBelgeParametresi>(pageNumber, 100, 0, new List<LaboratuvarBelgeParametresi>()));
            }

            // Aktif must equal request.Aktif, so the request chooses whether active or inactive
            // rows are listed.
            var laboratuvarBelgeParametreleri =
                _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.Aktif == request.Aktif);

            // A row stays if searchString appears as a substring in any one of the Mevzuat,
            // Kapsam, Parametre or Metot text fields.
            if (!string.IsNullOrEmpty(searchString))
            {
                laboratuvarBelgeParametreleri = laboratuvarBelgeParametreleri
                    .Where(s => s.Mevzuat.Contains(searchString)
                    || s.Kapsam.Contains(searchString)
                    || s.Parametre.Contains(searchString)
                    || s.Metot.Contains(searchString));
            }

            // Each Uid filter applies only when its argument is non-empty, and the filters combine
            // with AND. Each one matches with Contains, so a partial Uid matches as a substring.
            if (!string.IsNullOrEmpty(iMevzuat))
            {
                laboratuvarBelgeParametreleri = laboratuvarBelgeParametreleri.Where(s => s.MevzuatUid.Contains(iMevzuat));
            }
            if (!string.IsNullOrEmpty(iKapsam))
            {
                laboratuvarBelgeParametreleri = laboratuvarBelgeParametreleri.Where(s => s.KapsamUid.Contains(iKapsam));
            }
            if (!string.IsNullOrEmpty(iParametre))
            {
                laboratuvarBelgeParametreleri = laboratuvarBelgeParametreleri.Where(s => s.ParametreUid.Contains(iParametre));
            }
            if (!string.IsNullOrEmpty(iMetot))
            {
                laboratuvarBelgeParametreleri = laboratuvarBelgeParametreleri.Where(s => s.MetotUid.Contains(iMetot));
            }

            // ToList runs the query here. Counting, ordering and paging below all happen in memory
            // over every matching row.
            var laboratuvarBelgeParametreleriResult = laboratuvarBelgeParametreleri.ToList();

            if (laboratuvarBelgeParametreleriResult == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            long totalCount = laboratuvarBelgeParametreleriResult.Count();
            // Example: 120 rows give ceiling(120/50) = 3 pages, and a requested page 5 falls back
            // to page 1. With 0 rows pageCount is 0, so any page falls back to 1 and comes back
            // empty.
            var pageCount = (int)Math.Ceiling((double)totalCount / 50.0);
            if (pageNumber > pageCount)
            {
                pageNumber = 1;
            }
            // Skips (pageNumber - 1) * 50 rows and takes 50. Page 3 of 120 rows skips 100 and
            // returns the last 20.
            laboratuvarBelgeParametreleriResult = laboratuvarBelgeParametreleriResult.OrderByDescending(x => x.Id
                    ).Skip((pageNumber - 1) * 50
                    ).Take(50).ToList();
            // No asynchronous work is done. The page, size 50, and the unpaged total are wrapped
            // in a finished Task.
            return System.Threading.Tasks.Task.FromResult(new PagedList<LaboratuvarBelgeParametresi>(
                    pageNumber, 50, totalCount, laboratuvarBelgeParametreleriResult));
        }
    }
}
