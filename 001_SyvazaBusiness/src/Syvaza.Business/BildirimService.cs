/*
 * Serves Bildirim and BildirimGrubu records by validating a request, reading or changing entities
 * through the injected repositories, and returning mapped DTOs with a ResponseStatus. Writes
 * follow one order: validate, look up the related Kullanici or Grup, map, Insert or Update stamped
 * with request.Guncelleyen, then SaveChanges, whose boolean picks Success or InvalidDatabase; the
 * mapped item is attached only on success. Bildirim reads share one scoping rule: a request Uid
 * that passes StringHelper.IsUid limits rows to that KullaniciUid within TesisId, otherwise all of
 * TesisId is used, and a non-empty KullaniciGruplari list replaces either scope with a GrupUid
 * match. No state is held between calls apart from the repositories.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Syvaza.Business
{
    public class BildirimService : IBildirimService
    {
        /// <summary>
        /// Repositories are injected and never replaced; each write method calls SaveChanges only
        /// on the repository it inserted into, updated or deleted from.
        /// </summary>
        private readonly BildirimRepository _bildirimRepository;
        private readonly KullaniciRepository _kullaniciRepository;
        private readonly BildirimGrubuRepository _bildirimGrubuRepository;
        private readonly GrupRepository _grupRepository;
        private readonly LaboratuvarDuyuruRepository _laboratuvarDuyuruRepository;

        public BildirimService(BildirimRepository bildirimRepository, KullaniciRepository kullaniciRepository, BildirimGrubuRepository bildirimGrubuRepository, 
            GrupRepository grupRepository, LaboratuvarDuyuruRepository laboratuvarDuyuruRepository)
        {
            _bildirimRepository = bildirimRepository;
            _kullaniciRepository = kullaniciRepository;
            _bildirimGrubuRepository = bildirimGrubuRepository;
            _grupRepository = grupRepository;
            _laboratuvarDuyuruRepository = laboratuvarDuyuruRepository;
        }

        #region Bildirim

        public BildirimResponse AddBildirim(BildirimRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsNotValid()) { response.Status = ResponseStatus.InvalidRequest; return response; }

            // The owning user must exist before insert, because the mapper copies data from this
            // entity into the new Bildirim.
            var kullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.KullaniciUid);

            // InnerDescription carries the missing KullaniciUid so the caller can see which user
            // lookup failed.
            if (kullanici == null) { response.Status = ResponseStatus.NotFound; response.Status.InnerDescription = "Kullanıcı Bulunamadı > " + request.KullaniciUid; return response; }

            // Passing null as the existing entity makes the mapper build a new Bildirim rather
            // than update one.
            var bildirim = BildirimMapper.MapRequest(request, null, kullanici);
            // OkunmaZamani is stamped with local server time at creation, not when Okundu is later
            // set.
            bildirim.OkunmaZamani = DateTime.Now;
            _bildirimRepository.Insert(bildirim, request.Guncelleyen);

            response.Status = _bildirimRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = BildirimMapper.Map(bildirim);
            }

            return response;
        }

        /// <summary>
        /// Returns one page of at most 100 rows; page size is fixed here, not taken from the
        /// request.
        /// </summary>
        public Task<PagedList<Bildirim>> GetBildirimlerFiltreli(BildirimRequest request, int pageNumber, int iBildirimTipi)
        {
            #region paging

            // Page numbers below 1, including 0 and negatives, are treated as the first page.
            if (pageNumber < 1) { pageNumber = 1; }

            #endregion paging

            var response = new BildirimResponse();

            if (request.IsBaseNotValid()) { response.Status = ResponseStatus.InvalidRequest; }

            IQueryable<Bildirim> bildirimlers = StringHelper.IsUid(request.Uid) ?
                          _bildirimRepository.SelectAll(x => x.KullaniciUid == request.Uid && x.TesisId == request.TesisId).OrderByDescending(x => x.Id) :
                          _bildirimRepository.SelectAll(x => x.TesisId == request.TesisId).OrderByDescending(x => x.Id);


            if (request.KullaniciGruplari.Count > 0)
            {
                // Group scope replaces the user/tesis scope entirely, so TesisId and Uid are not
                // applied when KullaniciGruplari has entries.
                bildirimlers = _bildirimRepository.SelectAll(x => request.KullaniciGruplari.Contains(x.GrupUid)).OrderByDescending(x => x.Id);
            }

            if (iBildirimTipi != 0)
            {
                // A tip of 0 means no type filter; any other value keeps only rows of that
                // BildirimTipi.
                bildirimlers = bildirimlers.Where(s => s.BildirimTipi == iBildirimTipi);
            }

            if (bildirimlers == null) { response.Status = ResponseStatus.NotFound; }

            // The whole scoped result is loaded into memory here; counting and paging below run on
            // this list.
            var items = bildirimlers.ToList();

            if (items == null) { response.Status = ResponseStatus.NotFound; }
            //totalCount must counted before skip()
            var totalCount = items.Count();
            // Example: 250 rows gives 250 / 100.0 = 2.5, rounded up to 3 pages; 0 rows gives 0
            // pages.
            var lastPage = (int)Math.Ceiling(totalCount / (double)100);

            // A page past the end falls back to page 1 instead of returning an empty page; with 0
            // rows lastPage is 0, so every request lands on page 1.
            if (pageNumber > lastPage)
            {
                pageNumber = 1;
            }

            // Example: page 3 of 250 rows skips 200 and takes the remaining 50, newest Id first.
            items = items
                .OrderByDescending(x => x.Id)
                .Skip(100 * (pageNumber - 1))
                .Take(100)
                .ToList();

            // totalCount is the unpaged total, so the caller can compute page links from it.
            var pagingResult = new PagedList<Bildirim>(pageNumber, 100, totalCount, items);

            // All work is synchronous; the result is wrapped in an already completed task.
            return Task.FromResult(pagingResult);
        }

        /// <summary>
        /// Same scoping as the paged query but returns every matching row, newest Id first, with no
        /// page limit.
        /// </summary>
        public BildirimResponse GetBildirimler(BildirimRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsBaseNotValid()) { response.Status = ResponseStatus.InvalidRequest; return response; }

            var bildirimlers = StringHelper.IsUid(request.Uid) ?
                              _bildirimRepository.SelectAll(x => x.KullaniciUid == request.Uid && x.TesisId == request.TesisId).OrderByDescending(x => x.Id) :
                              _bildirimRepository.SelectAll(x => x.TesisId == request.TesisId).OrderByDescending(x => x.Id);

            if (request.KullaniciGruplari.Count > 0)
            {
                bildirimlers = _bildirimRepository.SelectAll(x => request.KullaniciGruplari.Contains(x.GrupUid)).OrderByDescending(x => x.Id);
            }

            // Enumerating here runs the query; each entity is mapped to a DTO in the order
            // returned.
            foreach (Bildirim bildirim in bildirimlers)
            {
                response.Items.Add(BildirimMapper.Map(bildirim));
            }

            // After validation passes, Success is returned even when no rows matched and Items is
            // empty.
            response.Status = ResponseStatus.Success;

            return response;
        }

        public BildirimResponse GetBildirimlerLayout(BildirimRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsBaseNotValid()) { response.Status = ResponseStatus.InvalidRequest; return response; }

            // Take(5) comes before OrderByDescending, so five rows are picked in the query's own
            // order and only those five are then sorted by Id.
            var bildirimlers = StringHelper.IsUid(request.Uid) ?
                               _bildirimRepository.SelectAll(x => x.KullaniciUid == request.Uid && x.TesisId == request.TesisId).Take(5).OrderByDescending(x => x.Id) :
                               _bildirimRepository.SelectAll(x => x.TesisId == request.TesisId).Take(5).OrderByDescending(x => x.Id);

            if (request.KullaniciGruplari.Count > 0)
            {
                bildirimlers = _bildirimRepository.SelectAll(x => request.KullaniciGruplari.Contains(x.GrupUid)).Take(5).OrderByDescending(x => x.Id);
            }

            if (bildirimlers == null) { response.Status = ResponseStatus.NotFound; return response; }

            foreach (Bildirim bildirim in bildirimlers)
            {
                response.Items.Add(BildirimMapper.Map(bildirim));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        public BildirimResponse GetAdet(BildirimRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsBaseNotValid()) { response.Status = ResponseStatus.InvalidRequest; return response; }

            // Only unread rows (Okundu false) are counted, under the same user/tesis scope as the
            // list methods.
            var bildirimsCount = StringHelper.IsUid(request.Uid) ?
                                  _bildirimRepository.SelectAll(x => x.KullaniciUid == request.Uid && x.TesisId == request.TesisId && x.Okundu == false).Count() :
                                  _bildirimRepository.SelectAll(x => x.TesisId == request.TesisId && x.Okundu == false).Count();

            if (request.KullaniciGruplari.Count > 0)
            {
                // As in the list methods, a group list replaces the user/tesis scope for the
                // count.
                bildirimsCount = _bildirimRepository.SelectAll(x => request.KullaniciGruplari.Contains(x.GrupUid) && x.Okundu == false).Count();
            }

            // The count is returned as a single DTO whose Adet field holds the number; other
            // fields are left unset.
            response.Items.Add(new BildirimDto() { Adet = bildirimsCount });

            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Marks every Bildirim of the request's TesisId as read, with no request validation and no
        /// user or group filter.
        /// </summary>
        public BildirimResponse TumunuOku(BildirimRequest request)
        {
            var response = new BildirimResponse();

            var bildirim = _bildirimRepository.SelectAll(x => x.TesisId == request.TesisId);

            if (bildirim == null) { response.Status = ResponseStatus.NotFound; return response; }

            // SaveChanges runs once per row, so the final Status reflects only the last save; when
            // no rows match, Status is never assigned.
            foreach (Bildirim x in bildirim)
            {
                x.Okundu = true;

                _bildirimRepository.Update(x, request.Guncelleyen);

                response.Status = _bildirimRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            }

            // The returned items are mapped after all updates, so each shows Okundu as true.
            foreach (Bildirim bildirimss in bildirim)
            {
                response.Items.Add(BildirimMapper.Map(bildirimss));
            }

            return response;
        }

        /// <summary>
        /// Sets Okundu on the single Bildirim whose Uid matches the request; OkunmaZamani is left
        /// unchanged.
        /// </summary>
        public BildirimResponse OkunduOlarakIsaretle(BildirimRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsNotValid()) { response.Status = ResponseStatus.InvalidRequest; return response; }

            var bildirim = _bildirimRepository.SelectFirst(x => x.Uid == request.Uid);

            if (bildirim == null) { response.Status = ResponseStatus.NotFound; return response; }

            bildirim.Okundu = true;

            _bildirimRepository.Update(bildirim, request.Guncelleyen);

            response.Status = _bildirimRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = BildirimMapper.Map(bildirim);
            }

            return response;
        }

        /// <summary>
        /// Mirror of OkunduOlarakIsaretle that clears the read flag on one Bildirim.
        /// </summary>
        public BildirimResponse OkunmadiOlarakIsaretle(BildirimRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsNotValid()) { response.Status = ResponseStatus.InvalidRequest; return response; }

            var bildirim = _bildirimRepository.SelectFirst(x => x.Uid == request.Uid);

            if (bildirim == null) { response.Status = ResponseStatus.NotFound; return response; }

            bildirim.Okundu = false;

            _bildirimRepository.Update(bildirim, request.Guncelleyen);

            response.Status = _bildirimRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = BildirimMapper.Map(bildirim);
            }

            return response;
        }

        #endregion Bildirim

        #region BildirimGrubu

        /// <summary>
        /// The target Grup must exist; its entity is handed to the mapper so the new BildirimGrubu
        /// is linked to it.
        /// </summary>
        public BildirimGrubuResponse AddBildirimGrubu(BildirimGrubuRequest request)
        {
            var response = new BildirimGrubuResponse();

            if (request.IsNotValid()) { response.Status = ResponseStatus.InvalidRequest; return response; }

            var grup = _grupRepository.SelectFirst(x => x.Uid == request.GrupUid);

            // InnerDescription names the GrupUid that was not found.
            if (grup == null) { response.Status = ResponseStatus.NotFound; response.Status.InnerDescription = "Kullanıcı Grubu Bulunamadı > " + request.GrupUid; return response; }

            var bildirimGrubu = BildirimGrubuMapper.MapRequest(request, null, grup);
            _bildirimGrubuRepository.Insert(bildirimGrubu, request.Guncelleyen);

            response.Status = _bildirimGrubuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = BildirimGrubuMapper.Map(bildirimGrubu);
            }

            return response;
        }

        /// <summary>
        /// Deletes by Uid without first checking that a row exists; the result depends only on what
        /// SaveChanges reports.
        /// </summary>
        public BildirimGrubuResponse DeleteBildirimGrubu(BildirimGrubuRequest request)
        {
            var response = new BildirimGrubuResponse();

            if (request.IsBaseNotValidToManipulate()) { response.Status = ResponseStatus.InvalidRequest; return response; }

            _bildirimGrubuRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _bildirimGrubuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            return response;
        }
        /// <summary>
        /// Uses the manipulate check rather than the plain base check, since a single record is
        /// addressed by Uid.
        /// </summary>
        public BildirimGrubuResponse GetBildirimGrubu(BildirimGrubuRequest request)
        {
            var response = new BildirimGrubuResponse();

            if (request.IsBaseNotValidToManipulate()) {response.Status = ResponseStatus.InvalidRequest; return response;}

            var bildirimGrubu = _bildirimGrubuRepository.SelectFirst(x => x.Uid == request.Uid);

            if (bildirimGrubu == null) { response.Status = ResponseStatus.NotFound; return response; }

            response.Item = BildirimGrubuMapper.Map(bildirimGrubu);
            response.Status = ResponseStatus.Success;

            return response;
        }
        public BildirimGrubuResponse GetBildirimGruplari(BildirimGrubuRequest request)
        {
            var response = new BildirimGrubuResponse();

            if (request.IsBaseNotValid()) { response.Status = ResponseStatus.InvalidRequest; return response; }

            // A positive BildirimKonusuId filters by that konu; 0 or a negative value returns
            // every BildirimGrubu.
            var bildirimGruplari = request.BildirimKonusuId > 0 ? _bildirimGrubuRepository.SelectAll(x => x.BildirimKonusuId == request.BildirimKonusuId) : _bildirimGrubuRepository.SelectAll();

            if (bildirimGruplari == null) { response.Status = ResponseStatus.NotFound; return response; }

            foreach (BildirimGrubu bildirimGrubu in bildirimGruplari)
            {
                response.Items.Add(BildirimGrubuMapper.Map(bildirimGrubu));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Finds other BildirimGrubu rows with the same GrupUid and BildirimKonusuId, leaving out
        /// the request's own Uid so an edited record does not match itself.
        /// </summary>
        public BildirimGrubuResponse BildirimGrubuVarmi(BildirimGrubuRequest request)
        {
            var response = new BildirimGrubuResponse();

            if (request.IsNotValid()) {response.Status = ResponseStatus.InvalidRequest;return response;}

            var bildirimGruplari = _bildirimGrubuRepository.SelectAll(x => x.GrupUid == request.GrupUid && x.BildirimKonusuId == request.BildirimKonusuId && x.Uid != request.Uid);

            if (bildirimGruplari == null) {response.Status = ResponseStatus.NotFound;return response;}

            foreach (BildirimGrubu bildirimGrubu in bildirimGruplari)
            {
                response.Items.Add(BildirimGrubuMapper.Map(bildirimGrubu));
            }

            // Success is returned whether or not any rows matched; a non-empty Items list signals
            // that such a pairing already exists.
            response.Status = ResponseStatus.Success;

            return response;
        }

        #endregion BildirimGrubu

    }
}
