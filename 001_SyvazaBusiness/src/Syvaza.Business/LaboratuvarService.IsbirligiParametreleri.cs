/*
 * Implements the laboratory cooperation-parameter operations of LaboratuvarService, plus a lookup
 * of an active staff member by TCNo and the insertion of a staff training record. Two pre-check
 * methods return an empty string when the request passes, or a user-facing message when it does
 * not. The add, update, delete and get methods each validate the request and resolve the related
 * laboratory, partner laboratory and MKPM rows through the service's repositories. They then build
 * or refresh the entity with LaboratuvarIsbirligiParametresiMapper and stage an Insert, Update or
 * Delete. Nothing is persisted until SaveChanges runs, and its boolean result chooses between
 * Success and InvalidDatabase.
 */
using System;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        #region LaboratuvarIsbirligiParametresi

        /// <summary>
        /// Pre-check for domestic (Yurtici) cooperation. For each MKPM in the request, it compares
        /// how many distinct methods the laboratory already has as cooperation parameters with how
        /// many distinct methods its certificate parameters have for the same scope (KapsamUid).
        /// Each failing condition overwrites sonuc, so the returned text is the last one set, and
        /// an empty string means the check passed. Other cooperation types skip the loop and return
        /// only the laboratory message, if any.
        /// </summary>
        public string AddLaboratuvarIsbirligiParametresiKontrol(LaboratuvarDetayAdim5Request request)
        {
            string sonuc = "";
            // A missing laboratory only sets the message. The scope checks below still run against
            // request.LaboratuvarUid.
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                sonuc = "Laboratuvar Bulunamadı";
            }

            if (request.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value) //işbirliği
            {
                if (request.LaboratuvarMKPMleri != null)
                {
                    foreach (string mkpmUid in request.LaboratuvarMKPMleri)
                    {
                        // MKPM uids that match no row are passed over silently rather than
                        // reported.
                        var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == mkpmUid);
                        if (mkpm != null)
                        {
                            var labBelgeParametreleriMetotSayisi =
                                _laboratuvarBelgeParametresiRepository.SelectAll(
                                    x => x.LaboratuvarUid == request.LaboratuvarUid && x.KapsamUid == mkpm.KapsamUid)
                                    .Select(x => x.Metot).Distinct().Count();

                            var labIsbirligiParametreleriMetotSayisi =
                                _laboratuvarIsbirligiParametresiRepository.SelectAll(
                                    x => x.LaboratuvarUid == request.LaboratuvarUid && x.KapsamUid == mkpm.KapsamUid)
                                    .Select(x => x.Metot).Distinct().Count();
                            // Counts are of rows already stored, not of the request. Example: the
                            // certificate lists 3 distinct methods for a scope and 3 already exist
                            // as cooperation parameters, so 3 >= 3 and the message is set. With 2
                            // existing, no message is set for that MKPM.
                            if (labIsbirligiParametreleriMetotSayisi >= labBelgeParametreleriMetotSayisi)
                            {
                                sonuc =
                                    "Belgenizde " + mkpm.Kapsam + " kapsamına ait farklı metot sayısı : " +
                                    labBelgeParametreleriMetotSayisi + " 'dir. " + labBelgeParametreleriMetotSayisi +
                                    " den fazla " + mkpm.Kapsam + " kapsamına ait iş birliği eklenemez.";
                            }
                        }
                    }
                }
            }

            return sonuc;
        }



        /// <summary>
        /// Second pre-check, limiting how many distinct partner laboratories a laboratory may have
        /// in active domestic cooperation. The limit check runs only when the request is Yurtici
        /// and LaboratuvarMKPMleri is not null, even though the MKPM list itself is never read.
        /// </summary>
        public string AddLaboratuvarIsbirligiParametresiKontrolCount(LaboratuvarDetayAdim5Request request)
        {
            string sonuc = "";
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                sonuc = "Laboratuvar Bulunamadı";
            }

            /*5 den fazla aktif işbirliği eklenemez*/
            if (request.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value) //işbirliği
            {
                if (request.LaboratuvarMKPMleri != null)
                {
                    // Counts distinct IsBirligiLaboratuvarUid values among active Yurtici rows of
                    // this laboratory, so several rows naming the same partner count once.
                    var labIsbirligiIsbirligiLaboratuvarSayisi = _laboratuvarIsbirligiParametresiRepository
                                    .SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value && x.Aktif == true)
                                    .Select(x => x.IsBirligiLaboratuvarUid).Distinct().Count();
                    // Example: 4 distinct active partners gives 4 >= 5 false and an empty result,
                    // while 5 partners returns the limit message.
                    if ( labIsbirligiIsbirligiLaboratuvarSayisi >= 5)
                    {
                        sonuc = "Belgenizde 5'den fazla aktif işbirliği eklenemez";
                    }

                    return sonuc;
                }
            }
            return sonuc;
        }

        /// <summary>
        /// Creates or updates cooperation parameters. Both branches look up the record by
        /// request.Uid, update it when it exists and insert a mapped one otherwise. Every change is
        /// staged and then committed by one SaveChanges call at the end. The response item is the
        /// entity handled last.
        /// </summary>
        public LaboratuvarDetayAdim5Response AddLaboratuvarIsbirligiParametresi(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            // Uses the full IsNotValid check, whereas the update, delete and single-get paths use
            // IsBaseNotValidToManipulate.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

           // Stays null when the Yurtici branch processes no MKPM, and in that case nothing is
           // staged before SaveChanges.
           LaboratuvarIsbirligiParametresi labIsbirligiParametresi = null;


            if (request.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value)
            {
                if (request.LaboratuvarMKPMleri != null)
                {
                    // Each MKPM uid is handled in turn. Any lookup failure returns NotFound before
                    // SaveChanges, so changes staged for earlier MKPMs in this call are not
                    // committed here.
                    foreach (string mkpmUid in request.LaboratuvarMKPMleri)
                    {
                        // The partner laboratory depends only on the request, so this lookup
                        // yields the same row on every iteration.
                        var isbirligilaboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.IsbirligiLaboratuvarUid);
                        if (isbirligilaboratuvar == null)
                        {
                            response.Status = ResponseStatus.NotFound;
                            response.Status.InnerDescription = "Isbirligi Laboratuvar Bulunamadı > " +
                                                               request.IsbirligiLaboratuvarUid;
                            return response;
                        }
                        var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == mkpmUid);
                        if (mkpm == null)
                        {
                            response.Status = ResponseStatus.NotFound;
                            response.Status.InnerDescription = "MKPM Bulunamadı > " + mkpmUid;
                            return response;
                        }
                        // The record is looked up by request.Uid inside the loop, so every MKPM
                        // iteration targets the record with that same uid.
                        labIsbirligiParametresi =
                            _laboratuvarIsbirligiParametresiRepository.SelectFirst(x => x.Uid == request.Uid);
                        if (labIsbirligiParametresi != null)
                        {
                            // The mapper receives the existing entity to update in place, along
                            // with the resolved laboratory, MKPM and partner laboratory.
                            labIsbirligiParametresi = LaboratuvarIsbirligiParametresiMapper.MapRequest(request,
                                    labIsbirligiParametresi, laboratuvar, mkpm, isbirligilaboratuvar);
                            _laboratuvarIsbirligiParametresiRepository.Update(labIsbirligiParametresi,
                                request.Guncelleyen);
                        }
                        else
                        {
                            // Passing null as the existing entity makes the mapper build a new one
                            // for insertion.
                            labIsbirligiParametresi = LaboratuvarIsbirligiParametresiMapper.MapRequest(request, null,
                                laboratuvar, mkpm, isbirligilaboratuvar);
                            _laboratuvarIsbirligiParametresiRepository.Insert(labIsbirligiParametresi,
                                request.Guncelleyen);
                        }
                    }
                }
            }
            else //tecrübe ve referans
            {
                // Experience and reference types have no MKPM or partner laboratory, so the mapper
                // gets nulls for both.
                labIsbirligiParametresi =
                    _laboratuvarIsbirligiParametresiRepository.SelectFirst(x => x.Uid == request.Uid);
                if (labIsbirligiParametresi != null)
                {
                    labIsbirligiParametresi = LaboratuvarIsbirligiParametresiMapper.MapRequest(request,
                            labIsbirligiParametresi, laboratuvar, null, null);
                    _laboratuvarIsbirligiParametresiRepository.Update(labIsbirligiParametresi, request.Guncelleyen);
                }
                else
                {
                    labIsbirligiParametresi = LaboratuvarIsbirligiParametresiMapper.MapRequest(request, null,
                        laboratuvar, null,null);
                     _laboratuvarIsbirligiParametresiRepository.Insert(labIsbirligiParametresi, request.Guncelleyen);
                }
            }

            // SaveChanges returns a boolean. True maps to Success and false to InvalidDatabase.
            response.Status = _laboratuvarIsbirligiParametresiRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                // The item is mapped only after a successful save, so a failed save returns no
                // item.
                response.Item = LaboratuvarIsbirligiParametresiMapper.Map(labIsbirligiParametresi);
            }

            return response;
        }

        /// <summary>
        /// Updates an existing cooperation parameter. Unlike the add path, it never inserts, and it
        /// returns NotFound when request.Uid matches no record.
        /// </summary>
        public LaboratuvarDetayAdim5Response UpdateLaboratuvarIsbirligiParametresi(
            LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            var labIsbirligiParametresi = _laboratuvarIsbirligiParametresiRepository.SelectFirst(x => x.Uid == request.Uid);
            // This NotFound carries no InnerDescription, unlike the laboratory lookups.
            if (labIsbirligiParametresi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            if (request.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value) //işbirliği
            {
                var isbirligilaboratuvar =
                    _laboratuvarRepository.SelectFirst(x => x.Uid == request.IsbirligiLaboratuvarUid);
                if (isbirligilaboratuvar == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    response.Status.InnerDescription = "Isbirligi Laboratuvar Bulunamadı > " +
                                                       request.IsbirligiLaboratuvarUid;
                    return response;
                }
                // The MKPM is resolved by request.MetotUid here, whereas the add path resolves it
                // by MKPM uid from LaboratuvarMKPMleri.
                var mkpm = _mkpmRepository.SelectFirst(x => x.MetotUid == request.MetotUid);
                if (mkpm == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    response.Status.InnerDescription = "MKPM Bulunamadı > " + request.MetotUid;
                    return response;
                }

                // Yurtici records are remapped with the resolved MKPM and partner laboratory.
                // Other types go through the else branch with nulls.
                labIsbirligiParametresi = LaboratuvarIsbirligiParametresiMapper.MapRequest(request,
                    labIsbirligiParametresi, laboratuvar, mkpm, isbirligilaboratuvar);
            }
            else //tecrübe ve referans
            {
                labIsbirligiParametresi = LaboratuvarIsbirligiParametresiMapper.MapRequest(request,
                    labIsbirligiParametresi, laboratuvar, null, null);
            }

            // A single Update call covers both branches, and it is committed together with the
            // SaveChanges call that follows.
            _laboratuvarIsbirligiParametresiRepository.Update(labIsbirligiParametresi, request.Guncelleyen);
            response.Status = _laboratuvarIsbirligiParametresiRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = LaboratuvarIsbirligiParametresiMapper.Map(labIsbirligiParametresi);
            }

            return response;
        }

        /// <summary>
        /// Deletes cooperation parameters by uid without first confirming that a matching record
        /// exists. The status reflects only the SaveChanges result.
        /// </summary>
        public LaboratuvarDetayAdim5Response DeleteLaboratuvarIsbirligiParametresi(
            LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _laboratuvarIsbirligiParametresiRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _laboratuvarIsbirligiParametresiRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Returns one cooperation parameter by uid: NotFound when none matches, otherwise Success
        /// with the mapped item.
        /// </summary>
        public LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiParametresi(LaboratuvarDetayAdim5Request request)
        {
            LaboratuvarDetayAdim5Response response = new LaboratuvarDetayAdim5Response();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var labIsbirligiParametresi = _laboratuvarIsbirligiParametresiRepository.SelectFirst(x => x.Uid == request.Uid);
            if (labIsbirligiParametresi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = LaboratuvarIsbirligiParametresiMapper.Map(labIsbirligiParametresi);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists cooperation parameters with the newest Id first. A value in LaboratuvarUid that
        /// StringHelper.IsUid accepts restricts the list to that laboratory. Any other value, such
        /// as an empty string, makes SelectAll(null) return every laboratory's rows.
        /// </summary>
        public LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiParametreleri(LaboratuvarDetayAdim5Request request)
        {
            LaboratuvarDetayAdim5Response response = new LaboratuvarDetayAdim5Response();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var labIsbirligiParametreleri = StringHelper.IsUid(request.LaboratuvarUid)
                ? _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid)
                    .OrderByDescending(x => x.Id)
                : _laboratuvarIsbirligiParametresiRepository.SelectAll(null).OrderByDescending(x => x.Id);

            if (labIsbirligiParametreleri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // Each entity is mapped into its own DTO and appended to response.Items in the
            // descending-Id order set above.
            foreach (var c in labIsbirligiParametreleri)
            {
                response.Items.Add(LaboratuvarIsbirligiParametresiMapper.Map(c));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region LaboratuvarPersonel

        /// <summary>
        /// Looks for a staff record matching the given TCNo that is active and belongs to the
        /// requested laboratory. All three conditions must hold, so a TCNo that is inactive or
        /// registered at another laboratory yields NotFound.
        /// </summary>
        public LaboratuvarPersoneliResponse TCNoVarmi(LaboratuvarPersoneliRequest request)
        {
            LaboratuvarPersoneliResponse response = new LaboratuvarPersoneliResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var per = _laboratuvarPersoneliRepository.SelectFirst(x => x.TCNo == request.TCNo && x.Aktif== true && x.LaboratuvarUid == request.LaboratuvarUid);
            if (per == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // The first matching record is mapped. Success signals that the TCNo is already in use
            // at this laboratory.
            response.Item = LaboratuvarPersoneliMapper.Map(per);
            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region PersonelEgitim

        /// <summary>
        /// Adds a training record for an existing staff member and returns the mapped record after
        /// a successful save.
        /// </summary>
        public PersonelEgitimResponse AddPersonelEgitimDosya(PersonelEgitimRequest request)
        {
            var response = new PersonelEgitimResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var personel = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.PersonelUid);
            if (personel == null)
            {
                // A missing staff member is reported as InvalidRelatedEntity rather than NotFound,
                // with the requested uid in InnerDescription.
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Personel Bulunamadı > " + request.PersonelUid;
                return response;
            }

            // No existing entity is passed, so the mapper always creates a new record. The third
            // argument is also null, and only the resolved staff member is supplied.
            PersonelEgitim personelEgitim = PersonelEgitimMapper.MapRequest(request, null, null, personel);
            _personelEgitimRepository.Insert(personelEgitim, request.Guncelleyen);
            response.Status = _personelEgitimRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                // The item is mapped from the entity after saving, so it reflects any values set
                // by the insert and save.
                response.Item = PersonelEgitimMapper.Map(personelEgitim);
            }

            return response;
        }

        #endregion
    }
}
