/*
 * Handles the personnel side of the laboratory service. It reads a staff member's training,
 * certificate and SGK document records, adds certificate and SGK records, and creates, updates,
 * deletes or fetches laboratory staff. Each method starts from a new response and returns
 * InvalidRequest as soon as the request's validation extension fails. Writes map requests to
 * entities with the static mappers and turn the boolean from SaveChanges into Success or
 * InvalidDatabase, and any Item is filled only on success. AddOrUpdateLaboratuvarPersoneli is the
 * multi-step write: it saves the staff row, then rebuilds its duty rows, then its title rows, each
 * with its own save.
 */
#region

using System;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

#endregion

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        #region PersonelEgitim

        /// <summary>
        /// Lists one person's non-deleted training records, highest Id first. A person with no
        /// records still gets Success with an empty Items list, since the loop simply adds nothing.
        /// </summary>
        public PersonelEgitimResponse GetPersonelEgitimDosya(PersonelEgitimRequest request)
        {
            var response = new PersonelEgitimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // OrderByDescending is deferred, so the query runs when the loop below enumerates it.
            // Rows with IsDeleted set are excluded by this filter.
            var data = _personelEgitimRepository.SelectAll(x => x.PersonelUid == request.PersonelUid && x.IsDeleted == false).OrderByDescending(x => x.Id);

            if (data == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in data)
            {
                response.Items.Add(PersonelEgitimMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region PersonelSertifika

        /// <summary>
        /// Adds one certificate record to an existing staff member, using the full IsNotValid check
        /// rather than the base check used by the reads. If the staff row is missing, the result is
        /// InvalidRelatedEntity with InnerDescription set to "Personel Bulunamadı &gt; " followed
        /// by the requested Uid.
        /// </summary>
        public PersonelSertifikaResponse AddPersonelSertifikaDosya(PersonelSertifikaRequest request)
        {
            var response = new PersonelSertifikaResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entityPersonel = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.PersonelUid);
            if (entityPersonel == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Personel Bulunamadı > " + request.PersonelUid;
                return response;
            }

            // The mapper receives the loaded staff entity, so the new certificate is linked to it.
            // Guncelleyen from the request is passed to Insert along with the entity.
            var personelSertifika = PersonelSertifikaMapper.MapRequest(request, null, null, entityPersonel);
            _personelSertifikaRepository.Insert(personelSertifika, request.Guncelleyen);
            response.Status = _personelSertifikaRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            // The response model is built from the inserted entity only after SaveChanges reports
            // success. A failed save returns InvalidDatabase with Item left unset.
            if (response.Status.IsSuccess)
            {
                response.Item = PersonelSertifikaMapper.Map(personelSertifika);
            }

            return response;
        }

        /// <summary>
        /// Same read pattern as the training list, over certificate rows: non-deleted only, highest
        /// Id first, and an empty result is still Success.
        /// </summary>
        public PersonelSertifikaResponse GetPersonelSertifikaDosya(PersonelSertifikaRequest request)
        {
            var response = new PersonelSertifikaResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var data = _personelSertifikaRepository.SelectAll(x => x.PersonelUid == request.PersonelUid && x.IsDeleted == false).OrderByDescending(x => x.Id);

            if (data == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in data)
            {
                response.Items.Add(PersonelSertifikaMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region PersonelSGKBelgeleri

        /// <summary>
        /// Mirrors AddPersonelSertifikaDosya for SGK document rows: full validation, staff lookup
        /// by PersonelUid, insert, save, then map on success.
        /// </summary>
        public PersonelSGKBelgeleriResponse AddPersonelSGKBelgeleriDosya(PersonelSGKBelgeleriRequest request)
        {
            var response = new PersonelSGKBelgeleriResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entityPersonel = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.PersonelUid);
            if (entityPersonel == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Personel Bulunamadı > " + request.PersonelUid;
                return response;
            }

            var personelSGKBelgeleri = PersonelSGKBelgeleriMapper.MapRequest(request, null, null, entityPersonel);
            _personelSGKBelgeleriRepository.Insert(personelSGKBelgeleri, request.Guncelleyen);
            response.Status = _personelSGKBelgeleriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = PersonelSGKBelgeleriMapper.Map(personelSGKBelgeleri);
            }

            return response;
        }

        /// <summary>
        /// Lists one person's non-deleted SGK document rows, highest Id first. No rows gives
        /// Success with an empty list.
        /// </summary>
        public PersonelSGKBelgeleriResponse GetPersonelSGKBelgeleriDosya(PersonelSGKBelgeleriRequest request)
        {
            var response = new PersonelSGKBelgeleriResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var data = _personelSGKBelgeleriRepository.SelectAll(x => x.PersonelUid == request.PersonelUid && x.IsDeleted == false).OrderByDescending(x => x.Id);

            if (data == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in data)
            {
                response.Items.Add(PersonelSGKBelgeleriMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region Laboratuvar Personel

        /// <summary>
        /// Creates or updates a staff member, then rebuilds their duty and title links. The
        /// laboratory named by LaboratuvarUid must exist, or InvalidRelatedEntity is returned
        /// before anything is written. The staff row is matched on request.Uid: no match inserts a
        /// new row, and a match is overwritten in place. Three saves follow in order (staff,
        /// duties, titles), and the method returns at the first failure, keeping the earlier saves.
        /// </summary>
        public LaboratuvarPersoneliResponse AddOrUpdateLaboratuvarPersoneli(LaboratuvarPersoneliRequest request)
        {
            var response = new LaboratuvarPersoneliResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entityLaboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (entityLaboratuvar == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            var entity = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                entity = LaboratuvarPersoneliMapper.MapRequest(request, null, entityLaboratuvar, null, null, null);
                _laboratuvarPersoneliRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                // On update the mapper writes into the loaded entity, so its return value is not
                // needed.
                LaboratuvarPersoneliMapper.MapRequest(request, entity, entityLaboratuvar, null, null, null);
                _laboratuvarPersoneliRepository.Update(entity, request.Guncelleyen);
            }

            // If this save fails, the method returns before any duty or title rows are touched.
            response.Status = _laboratuvarPersoneliRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
            {
                return response;
            }

            //Personel Görevi
            var entityPGorev = _laboratuvarPersoneliGoreviRepository.SelectFirst(x => x.LaboratuvarUid == entity.LaboratuvarUid && x.PersonelUid == entity.Uid);
            // The SelectFirst only decides whether to call Delete. Delete is given the same
            // laboratory-and-person predicate, so it targets this staff member's duty rows in this
            // laboratory.
            if (entityPGorev != null)
            {
                _laboratuvarPersoneliGoreviRepository.Delete(x => x.LaboratuvarUid == entity.LaboratuvarUid && x.PersonelUid == entity.Uid);
            }

            // Commits the removal before new duties are added, so the loop's lookups run after the
            // old rows are gone.
            _laboratuvarPersoneliGoreviRepository.SaveChanges();

            // Each Gorevler entry is a duty id held as a string. A null Gorevler makes the foreach
            // throw NullReferenceException, and an empty list leaves no duty rows.
            foreach (string gorev in request.Gorevler)
            {
                // The lookup matches on laboratory and person, not on the duty id. When it finds a
                // row, that row is rewritten with the current GorevId instead of a new row being
                // inserted.
                var entityGorevi = _laboratuvarPersoneliGoreviRepository.SelectFirst(x => x.LaboratuvarUid == entity.LaboratuvarUid && x.PersonelUid == entity.Uid);
                // Convert.ToInt32 turns "12" into 12 and a null entry into 0. It throws
                // FormatException for a non-numeric entry and OverflowException for one beyond
                // Int32 range. The inner request carries Guncelleyen 1, while Insert and Update
                // receive request.Guncelleyen.
                LaboratuvarPersoneliGoreviRequest lPersoneliGoreviRequest = new LaboratuvarPersoneliGoreviRequest { Guncelleyen = 1, GorevId = Convert.ToInt32(gorev) };
                if (entityGorevi != null)
                {
                    entityGorevi = LaboratuvarPersoneliGoreviMapper.MapRequest(lPersoneliGoreviRequest, entityGorevi, entity);
                    _laboratuvarPersoneliGoreviRepository.Update(entityGorevi, request.Guncelleyen);
                }
                else
                {
                    entityGorevi = LaboratuvarPersoneliGoreviMapper.MapRequest(lPersoneliGoreviRequest, null, entity);
                    _laboratuvarPersoneliGoreviRepository.Insert(entityGorevi, request.Guncelleyen);
                }
            }

            // A failure here returns InvalidDatabase after the staff row has been saved and the
            // old duties removed.
            response.Status = _laboratuvarPersoneliGoreviRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
            {
                return response;
            }

            //Personel Unvanı
            var entityPUnvan = _laboratuvarPersoneliUnvaniRepository.SelectFirst(x => x.LaboratuvarUid == entity.LaboratuvarUid && x.PersonelUid == entity.Uid);
            // Titles are rebuilt the same way as duties: delete this person's rows for the
            // laboratory, save, then add one row per Unvanlar entry.
            if (entityPUnvan != null)
            {
                _laboratuvarPersoneliUnvaniRepository.Delete(x => x.LaboratuvarUid == entity.LaboratuvarUid && x.PersonelUid == entity.Uid);
            }

            _laboratuvarPersoneliUnvaniRepository.SaveChanges();

            foreach (string unvan in request.Unvanlar)
            {
                // As with duties, the match ignores the title id, so a found row is overwritten
                // with the current UnvanId.
                var entityUnvani = _laboratuvarPersoneliUnvaniRepository.SelectFirst(x => x.LaboratuvarUid == entity.LaboratuvarUid && x.PersonelUid == entity.Uid);
                // Entries must parse as Int32 just like Gorevler, and the inner request again uses
                // Guncelleyen 1.
                LaboratuvarPersoneliUnvaniRequest lPersoneliUnvaniRequest = new LaboratuvarPersoneliUnvaniRequest { Guncelleyen = 1, UnvanId = Convert.ToInt32(unvan) };
                if (entityUnvani != null)
                {
                    entityUnvani = LaboratuvarPersoneliUnvaniMapper.MapRequest(lPersoneliUnvaniRequest, entityUnvani, entity);
                    _laboratuvarPersoneliUnvaniRepository.Update(entityUnvani, request.Guncelleyen);
                }
                else
                {
                    entityUnvani = LaboratuvarPersoneliUnvaniMapper.MapRequest(lPersoneliUnvaniRequest, null, entity);
                    _laboratuvarPersoneliUnvaniRepository.Insert(entityUnvani, request.Guncelleyen);
                }
            }

            response.Status = _laboratuvarPersoneliUnvaniRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Item is filled from the staff entity only after all three saves have succeeded.
            if (response.Status.IsSuccess)
            {
                response.Item = LaboratuvarPersoneliMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Overwrites an existing staff row found by Uid, and returns NotFound if there is none.
        /// Unlike AddOrUpdateLaboratuvarPersoneli, it never inserts. It does no laboratory lookup,
        /// passing null to the mapper in that position, and it leaves duty and title rows
        /// unchanged.
        /// </summary>
        public LaboratuvarPersoneliResponse UpdateLaboratuvarPersoneli(LaboratuvarPersoneliRequest request)
        {
            var response = new LaboratuvarPersoneliResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            LaboratuvarPersoneliMapper.MapRequest(request, entity, null, null, null, null);
            _laboratuvarPersoneliRepository.Update(entity, request.Guncelleyen);
            response.Status = _laboratuvarPersoneliRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = LaboratuvarPersoneliMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Deletes by Uid without loading the row first, so the status depends only on SaveChanges.
        /// This method does not touch duty or title rows.
        /// </summary>
        public LaboratuvarPersoneliResponse DeleteLaboratuvarPersoneli(LaboratuvarPersoneliRequest request)
        {
            var response = new LaboratuvarPersoneliResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _laboratuvarPersoneliRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _laboratuvarPersoneliRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Fetches one staff member by Uid, using the same manipulate-level validation as update
        /// and delete. A missing row gives NotFound.
        /// </summary>
        public LaboratuvarPersoneliResponse GetLaboratuvarPersoneli(LaboratuvarPersoneliRequest request)
        {
            var response = new LaboratuvarPersoneliResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = LaboratuvarPersoneliMapper.Map(entity);
            response.Status = ResponseStatus.Success;

            return response;
        }

        #endregion
    }
}
