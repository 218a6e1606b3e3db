/*
 * Manages the laboratory staff of an application: adding or updating a staff member with their
 * duty and title links, attaching training, certificate and social-security document records to a
 * staff member, deleting a staff member with their links, and reading these back. Each write
 * method follows the same steps: validate the request, look up related entities, map the request
 * onto an entity through a static mapper, call Insert, Update or Delete, then turn the boolean
 * from SaveChanges into Success or InvalidDatabase. Multi-step writes save one repository at a
 * time. They return at the first failed save and do not undo earlier saves.
 */
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract.Models.Dto;
using System.Data.SqlTypes;
using System.Data;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// Upserts a staff member keyed by request.Uid and replaces their duty and title links. On
        /// success it returns the refreshed parent application, not a staff-level response.
        /// </summary>
        public BasvuruResponse AddYeterlikLaboratuvarPersoneli(BasvuruYeterlikLaboratuvarPersoneliRequest request)
        {
            var response = new BasvuruResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest; return response;
            }
            // The lookup runs even when SertifikalarUid is null. The not-found check below applies
            // only when a Uid was supplied, so a null Uid passes through to the mapper as whatever
            // this lookup returned.
            var sertifikalar = _dosyaRepository.SelectFirst(x => x.Uid == request.SertifikalarUid);
            if (request.SertifikalarUid != null)
            {
                if (sertifikalar == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Sertifikalar Bulunamadı > " + request.SertifikalarUid;
                    return response;
                }
            }
            // Same pattern as the certificate file: an unknown EgitimlerUid rejects the request,
            // and a null one is allowed.
            var egitimler = _dosyaRepository.SelectFirst(x => x.Uid == request.EgitimlerUid);
            if (request.EgitimlerUid != null)
            {
                if (egitimler == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Eğitimler Bulunamadı > " + request.EgitimlerUid;
                    return response;
                }
            }
            var basvuruLaboratuvarPersoneli = _basvuruLaboratuvarPersoneliRepository.SelectFirst(x =>
                x.Uid == request.Uid);
            // When no entity exists, the mapper builds one from its null target. Otherwise the
            // existing entity is filled in place and the mapper's return value is ignored.
            if (basvuruLaboratuvarPersoneli == null)
            {
                basvuruLaboratuvarPersoneli = BasvuruLaboratuvarPersoneliMapper.MapRequest(request, null, sertifikalar,egitimler,null);
                _basvuruLaboratuvarPersoneliRepository.Insert(basvuruLaboratuvarPersoneli, request.Guncelleyen);
            }
            else
            {
                BasvuruLaboratuvarPersoneliMapper.MapRequest(request, basvuruLaboratuvarPersoneli, sertifikalar, egitimler, null);
                _basvuruLaboratuvarPersoneliRepository.Update(basvuruLaboratuvarPersoneli, request.Guncelleyen);
            }
            // The staff record must be saved before its links are written. If this save fails, no
            // duty or title links are touched.
            response.Status = _basvuruLaboratuvarPersoneliRepository.SaveChanges()
                ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
                return response;

            // Each entry in Gorevler becomes one duty link. Before inserting, every existing link
            // for this application and staff pair is deleted. The check and delete use the same
            // predicate on every pass, so the delete targets all links of the pair, not only the
            // current duty. An empty Gorevler deletes nothing and inserts nothing.
            foreach (var gorevId in request.Gorevler)
            {
                var basvuruLaboratuvarPersoneliGorevi = _basvuruLaboratuvarPersoneliGoreviRepository.SelectFirst(x =>
                   x.BasvuruUid == request.BasvuruUid
                   && x.PersonelUid == request.Uid);

                if (basvuruLaboratuvarPersoneliGorevi != null)
                {
                    _basvuruLaboratuvarPersoneliGoreviRepository.Delete(x => x.BasvuruUid == request.BasvuruUid && x.PersonelUid == request.Uid);
                }
                // Convert.ToInt32 throws if an entry cannot be converted to an int, which aborts
                // the method after the staff record is already saved. Guncelleyen is set to 1 on
                // the sub-request, while the Insert call below passes request.Guncelleyen.
                var personelGorevRequest = new BasvuruYeterlikLaboratuvarPersoneliGoreviRequest
                {
                    Guncelleyen = 1,
                    GorevId =  Convert.ToInt32(gorevId),
                };
                // The link entity takes its staff reference from the entity saved above, not from
                // request.Uid directly.
                var entity = BasvuruLaboratuvarPersoneliGoreviMapper.MapRequest(personelGorevRequest, basvuruLaboratuvarPersoneli, null);
                _basvuruLaboratuvarPersoneliGoreviRepository.Insert(entity, request.Guncelleyen);
                
            }
            response.Status = _basvuruLaboratuvarPersoneliGoreviRepository.SaveChanges()
                ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
                return response;

            // Titles repeat the duty-link steps against the title repository: delete the existing
            // rows for the application and staff pair, then insert one row per entry in Unvanlar.
            foreach (var unvanId in request.Unvanlar)
            {
                var basvuruLaboratuvarPersoneliUnvani = _basvuruLaboratuvarPersoneliUnvaniRepository.SelectFirst(x =>
                   x.BasvuruUid == request.BasvuruUid
                   && x.PersonelUid == request.Uid);

                if (basvuruLaboratuvarPersoneliUnvani != null)
                {
                    _basvuruLaboratuvarPersoneliUnvaniRepository.Delete(x => x.BasvuruUid == request.BasvuruUid && x.PersonelUid == request.Uid);
                }
                var personelUnvanRequest = new BasvuruYeterlikLaboratuvarPersoneliUnvaniRequest
                {
                    Guncelleyen = 1,
                    UnvanId = Convert.ToInt32(unvanId)
                };
                var entity = BasvuruLaboratuvarPersoneliUnvaniMapper.MapRequest(personelUnvanRequest, basvuruLaboratuvarPersoneli, null);
                _basvuruLaboratuvarPersoneliUnvaniRepository.Insert(entity, request.Guncelleyen);
                
            }
            response.Status = _basvuruLaboratuvarPersoneliUnvaniRepository.SaveChanges()
                ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (!response.Status.IsSuccess)
                return response;

            // Success ends by rebuilding the whole application from request.BasvuruUid, so the
            // status set above is replaced by whatever GetBasvuruResponse reports.
            var basvuruRequest = GetBasvuruRequest(request.BasvuruUid, request.Guncelleyen);
            var basvuruResponse = GetBasvuruResponse(basvuruRequest);
            return basvuruResponse;
        }
        /// <summary>
        /// Attaches a training record to an existing staff member. A PersonelUid that matches no
        /// staff row gives InvalidRelatedEntity, and nothing is inserted.
        /// </summary>
        public PersonelEgitimResponse AddPersonelEgitimDosya(PersonelEgitimRequest request)
        {
            var response = new PersonelEgitimResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest; return response;
            }            
            var personel = _basvuruLaboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.PersonelUid);
            if (personel == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Personel Bulunamadı > " + request.PersonelUid;
                return response;
            }
            // A null existing-entity argument makes the mapper create a new entity, which is then
            // always inserted, never updated.
            var entity = PersonelEgitimMapper.MapRequest(request, null, personel,null);
            _personelEgitimRepository.Insert(entity, request.Guncelleyen);
            response.Status = _personelEgitimRepository.SaveChanges()
                ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            // Item is mapped back from the inserted entity only after a successful save. On
            // failure, only the status is returned.
            if (response.Status.IsSuccess)
            {
                response.Item = PersonelEgitimMapper.Map(entity);
            }

            return response;
        }
        /// <summary>
        /// Same steps as the training attachment, using the certificate mapper and repository.
        /// </summary>
        public PersonelSertifikaResponse AddPersonelSertifikaDosya(PersonelSertifikaRequest request)
        {
            var response = new PersonelSertifikaResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest; return response;
            }            
            var personel = _basvuruLaboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.PersonelUid);
            if (personel == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Personel Bulunamadı > " + request.PersonelUid;
                return response;
            }
            var entity = PersonelSertifikaMapper.MapRequest(request, null, personel, null);
            _personelSertifikaRepository.Insert(entity, request.Guncelleyen);
            response.Status = _personelSertifikaRepository.SaveChanges()
                ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = PersonelSertifikaMapper.Map(entity);
            }

            return response;
        }
        /// <summary>
        /// Same steps as the training attachment, using the social-security document mapper and
        /// repository.
        /// </summary>
        public PersonelSGKBelgeleriResponse AddPersonelSGKBelgeleriDosya(PersonelSGKBelgeleriRequest request)
        {
            var response = new PersonelSGKBelgeleriResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest; return response;
            }            
            var personel = _basvuruLaboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.PersonelUid);
            if (personel == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Personel Bulunamadı > " + request.PersonelUid;
                return response;
            }
            var entity = PersonelSGKBelgeleriMapper.MapRequest(request, null, personel, null);
            _personelSGKBelgeleriRepository.Insert(entity, request.Guncelleyen);
            response.Status = _personelSGKBelgeleriRepository.SaveChanges()
                ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = PersonelSGKBelgeleriMapper.Map(entity);
            }

            return response;
        }
        /// <summary>
        /// Deletes the staff row first, then its duty links, then its title links, each with its
        /// own save. A failure at any save returns at once, and rows deleted by earlier saves stay
        /// deleted. No check is made that request.Uid exists, so a missing Uid reaches the delete
        /// calls unchanged.
        /// </summary>
        public BasvuruResponse DeleteYeterlikLaboratuvarPersoneli(BasvuruYeterlikLaboratuvarPersoneliRequest request)
        {
            var response = new BasvuruResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            _basvuruLaboratuvarPersoneliRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _basvuruLaboratuvarPersoneliRepository.SaveChanges()
                ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
                return response;
            // Links are matched only on PersonelUid, not on the application, so every duty and
            // title link of this staff Uid is removed.
            _basvuruLaboratuvarPersoneliGoreviRepository.Delete(x => x.PersonelUid == request.Uid);
            response.Status = _basvuruLaboratuvarPersoneliGoreviRepository.SaveChanges()
                ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
                return response;
            _basvuruLaboratuvarPersoneliUnvaniRepository.Delete(x => x.PersonelUid == request.Uid);
            response.Status = _basvuruLaboratuvarPersoneliUnvaniRepository.SaveChanges()
                ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }
        /// <summary>
        /// Unlike the write methods, this reader validates with IsBaseNotValidToManipulate. It
        /// reports NotFound when no staff row has request.Uid.
        /// </summary>
        public BasvuruYeterlikLaboratuvarPersoneliResponse GetBasvuruLaboratuvarPersoneli(BasvuruYeterlikLaboratuvarPersoneliRequest request)
        {
            var response = new BasvuruYeterlikLaboratuvarPersoneliResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest; return response;
            }

            var basvuruLaboratuvarPersoneli = _basvuruLaboratuvarPersoneliRepository.SelectFirst(x =>
                    x.Uid == request.Uid, false);
            if (basvuruLaboratuvarPersoneli == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = BasvuruLaboratuvarPersoneliMapper.Map(basvuruLaboratuvarPersoneli);
            response.Status = ResponseStatus.Success;
            return response;
        }
        public BasvuruLabPersoneliGoreviResponse GetBasvuruLaboratuvarPersoneliGorevi(BasvuruYeterlikLaboratuvarPersoneliGoreviRequest request)
        {
            var response = new BasvuruLabPersoneliGoreviResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest; return response;
            }

            // Results are ordered by descending Id, so the most recently inserted links come first
            // in Items. After the upsert above, Items holds one entry per duty in the last
            // request.
            var laboratuvarPersoneliGorevi = _basvuruLaboratuvarPersoneliGoreviRepository.SelectAll(x => x.PersonelUid == request.PersonelUid, false).OrderByDescending(x => x.Id);
            if (laboratuvarPersoneliGorevi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in laboratuvarPersoneliGorevi)
            {
                response.Items.Add(BasvuruLaboratuvarPersoneliGoreviMapper.Map(item));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }
        /// <summary>
        /// Mirrors the duty reader for titles. It filters on PersonelUid only and orders by
        /// descending Id.
        /// </summary>
        public BasvuruLabPersoneliUnvaniResponse GetBasvuruLaboratuvarPersoneliUnvani(BasvuruYeterlikLaboratuvarPersoneliUnvaniRequest request)
        {
            var response = new BasvuruLabPersoneliUnvaniResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest; return response;
            }

            var laboratuvarPersoneliUnvani = _basvuruLaboratuvarPersoneliUnvaniRepository.SelectAll(x => x.PersonelUid == request.PersonelUid, false).OrderByDescending(x => x.Id);
            if (laboratuvarPersoneliUnvani == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in laboratuvarPersoneliUnvani)
            {
                response.Items.Add(BasvuruLaboratuvarPersoneliUnvaniMapper.Map(item));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }
    }
}
