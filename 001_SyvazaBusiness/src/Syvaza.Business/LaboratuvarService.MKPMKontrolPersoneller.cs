/*
 * Serves laboratory detail queries and personnel listings from repository fields of the partial
 * LaboratuvarService. Each public method first checks the request and, if it fails, returns a
 * response whose Status is InvalidRequest; otherwise it queries one or more repositories and maps
 * entities into response items. GetMkpmIsbirligi merges two parameter sources into one list.
 * AddGecmisBelgeler is the only writer, and it persists through SaveChanges. GetPersoneller and
 * GetPersonellerExcel build the same filtered personnel query: one returns a 100-row page, the
 * other exports every match.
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
    public partial class LaboratuvarService : ILaboratuvarService
    {
        /// <summary>
        /// Looks up the first document parameter that matches both the laboratory uid and the MKPM
        /// uid. It returns NotFound when there is none, and otherwise the mapped item with Success.
        /// </summary>
        public LaboratuvarDetayAdim4Response MKPMKontrol(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var item = _laboratuvarBelgeParametresiRepository.SelectFirst(x => x.LaboratuvarUid == request.LaboratuvarUid && x.MKPMUid == request.MKPMUid);

            if (item == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = LaboratuvarBelgeParametresiMapper.Map(item);
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Builds one Items list from two repositories: document parameters are added first, then
        /// cooperation parameters.
        /// </summary>
        public LaboratuvarDetayAdim5Response GetMkpmIsbirligi(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The same four KapsamUid values are excluded here and in the cooperation query below,
            // so both parts of the merged list are filtered alike.
            var belgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.KapsamUid != "4411ADB871F648FE94E8BF56210794D8" && x.KapsamUid != "2878D958EBCD4A13A82BE075163E3B41" && x.KapsamUid != "6410183066D6415E9D064E07D9CCECF9" && x.KapsamUid != "8191ACD54401431EB1B9732C4F7BF720" );
            // If the repository returns null, this part is skipped and the method still reports
            // Success.
            if (belgeParametreleri != null)
            {
                foreach (var belgeParametresi in belgeParametreleri)
                {
                    response.Items.Add(LaboratuvarBelgeParametresiMapper.MapIsbirligi(belgeParametresi));
                }
            }
            var isParametreleri = _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.KapsamUid != "4411ADB871F648FE94E8BF56210794D8" && x.KapsamUid != "2878D958EBCD4A13A82BE075163E3B41" && x.KapsamUid != "6410183066D6415E9D064E07D9CCECF9" && x.KapsamUid != "8191ACD54401431EB1B9732C4F7BF720");
            if (isParametreleri != null)
            {
                foreach (var isParametresi in isParametreleri)
                {
                    response.Items.Add(LaboratuvarIsbirligiParametresiMapper.Map(isParametresi));
                }
            }
            // Success is returned even when both sources produce no items.
            response.Status = ResponseStatus.Success;

            return response;
        }

        public GecmisBelgelerResponse AddGecmisBelgeler(GecmisBelgelerRequest request)
        {
            var response = new GecmisBelgelerResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The laboratory must exist because its entity is passed to the mapper that builds the
            // new record.
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                // The requested uid is appended to InnerDescription so the caller can see which
                // laboratory was missing.
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            var gecmisBelgeler = GecmisBelgelerMapper.MapRequest(request,null,laboratuvar);
            // Insert records Guncelleyen as the acting user; the row is stored only when
            // SaveChanges runs next.
            _gecmisBelgelerRepository.Insert(gecmisBelgeler, request.Guncelleyen);

            // A false result from SaveChanges becomes InvalidDatabase rather than an exception.
            response.Status = _gecmisBelgelerRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Item is filled only after a successful save, so a failed save returns no item.
            if (response.Status.IsSuccess)
            {
                response.Item = GecmisBelgelerMapper.Map(gecmisBelgeler);
            }

            return response;
        }
        public BildirimResponse getLaboratuvarAdet(LaboratuvarRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // A TesisId of 0 means no facility filter, so every laboratory is counted; the count
            // is returned as the Adet of a single BildirimDto.
            var adet = request.TesisId != 0 ? _laboratuvarRepository.SelectAll(x => x.TesisId == request.TesisId).Count() : _laboratuvarRepository.SelectAll().Count();

            response.Items.Add(new Contract.Models.Dto.BildirimDto
            {
                Adet = adet
            });

            response.Status = ResponseStatus.Success;

            return response;
        }

        public Task<PagedList<LaboratuvarPersoneli>> GetPersoneller(LaboratuvarPersoneliRequest request, int pageNumber, string iTcNo, string iLaboratuvar, bool iSertifikali, int iUnvan, int iGorev, int iAktif)
        {
            // Page numbers below 1 are raised to 1 before any other work.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            var response = new LaboratuvarPersoneliResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                // An invalid request yields an empty page with size 100 and a total of 0.
                return Task.FromResult(new PagedList<LaboratuvarPersoneli>(pageNumber, 100, 0, new List<LaboratuvarPersoneli>()));
            }



            // Convert.ToBoolean on an int is false for 0 and true for any other value, so iAktif 0
            // selects inactive staff and 1 or 2 selects active staff.
            var iAktifBool = Convert.ToBoolean(iAktif);
           
            IQueryable<LaboratuvarPersoneli> personeller =
                _laboratuvarPersoneliRepository.SelectAll(x => x.Aktif == iAktifBool).OrderByDescending(x => x.Id);

            // The certification filter is always applied, so a single call never returns certified
            // and uncertified staff together.
            personeller = personeller.Where(s => s.Sertifikali == iSertifikali);

            if (!string.IsNullOrEmpty(iTcNo))
            {
                personeller = personeller.Where(s => s.TCNo.Contains(iTcNo));
            }


            if (!string.IsNullOrEmpty(iLaboratuvar ))
            {
                personeller = personeller.Where(s => s.LaboratuvarUid == iLaboratuvar);
            }

            if (iUnvan != 0)
            {
                // The matching personnel uids are loaded into a list first, and the query keeps
                // only staff whose Uid is in it. When both title and duty are given, the two
                // filters intersect.
                var personelUids = _laboratuvarPersoneliUnvaniRepository.SelectAll(x => x.UnvanId == iUnvan).Select(x => x.PersonelUid).ToList();
                personeller = personeller.Where(x => personelUids.Contains(x.Uid));
            }

            if (iGorev != 0)
            {
                var personelUids = _laboratuvarPersoneliGoreviRepository.SelectAll(x => x.GorevId == iGorev).Select(x => x.PersonelUid).ToList();
                personeller = personeller.Where(x => personelUids.Contains(x.Uid));
            }

            if (personeller == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            // The query runs here and every matching row is loaded before paging.
            var personellerList = personeller.ToList();

            if (personellerList == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var count = personellerList.Count();
            // Despite its name, pageSize holds the page count. For example, 250 rows give
            // ceil(2.5) = 3, and 0 rows give 0.
            var pageSize = (int)Math.Ceiling(count / 100.0);

            // A page past the end falls back to page 1, so page 5 of 3 returns the first 100 rows.
            // With 0 rows, any page resets to 1 and comes back empty.
            if (pageNumber > pageSize)
            {
                pageNumber = 1;
            }

            // Rows are skipped as (page − 1) × 100. For example, page 3 of 250 rows skips 200 and
            // takes the remaining 50, newest Id first.
            personellerList = personellerList.OrderByDescending(x => x.Id).Skip((pageNumber - 1) * 100).Take(100).ToList();

            // The PagedList carries the page actually served, the fixed size 100, the total match
            // count and the page rows.
            return Task.FromResult(new PagedList<LaboratuvarPersoneli>(pageNumber,100,count,personellerList));
        }

        /// <summary>
        /// Applies the same filters as GetPersoneller, including the Convert.ToBoolean rule for
        /// iAktif, but without paging. Every match is mapped with ExportMap, so filter changes
        /// should be made in both methods.
        /// </summary>
        public LaboratuvarPersoneliExportResponse GetPersonellerExcel(LaboratuvarPersoneliRequest request, int pageNumber, string iTcNo, string iLaboratuvar, bool iSertifikali, int iUnvan, int iGorev, int iAktif)
        {
            var response = new LaboratuvarPersoneliExportResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var iAktifBool = Convert.ToBoolean(iAktif);

            IQueryable<LaboratuvarPersoneli> personeller = _laboratuvarPersoneliRepository.SelectAll(x => x.Aktif == iAktifBool).OrderByDescending(x => x.Id);

            personeller = personeller.Where(s => s.Sertifikali == iSertifikali);

            if (!string.IsNullOrEmpty(iTcNo))
            {
                personeller = personeller.Where(s => s.TCNo.Contains(iTcNo));
            }


            if (!string.IsNullOrEmpty(iLaboratuvar))
            {
                personeller = personeller.Where(s => s.LaboratuvarUid == iLaboratuvar);
            }

            if (iUnvan != 0)
            {
                var personelUids = _laboratuvarPersoneliUnvaniRepository.SelectAll(x => x.UnvanId == iUnvan).Select(x => x.PersonelUid).ToList();
                personeller = personeller.Where(x => personelUids.Contains(x.Uid));
            }

            if (iGorev != 0)
            {
                var personelUids = _laboratuvarPersoneliGoreviRepository.SelectAll(x => x.GorevId == iGorev).Select(x => x.PersonelUid).ToList();
                personeller = personeller.Where(x => personelUids.Contains(x.Uid));
            }

            if (personeller == null)
            {
                response.Status = ResponseStatus.NotFound;
            }


            // Enumerating the query runs it, and each personnel row becomes one export item.
            foreach (var personel in personeller)
            {
                response.Items.Add(LaboratuvarPersoneliMapper.ExportMap(personel));
            }

            // Status is set to Success after the loop, replacing any status assigned earlier in
            // the method.
            response.Status = ResponseStatus.Success;
            return response;
        }
    }
}
