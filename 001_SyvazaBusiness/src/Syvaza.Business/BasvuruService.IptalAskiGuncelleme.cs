/*
 * Creates or updates application records for certificate cancellation, certificate suspension and
 * scope suspension, and also toggles a laboratory file's active flag and applies a general
 * application update. The three add-or-update methods share one flow: they validate the request,
 * load the responsible user, laboratory, laboratory staff member and inspection by their Uids, and
 * stop with NotFound when the laboratory or staff member is missing. They then map onto either a
 * new record, which gets an application number before insert, or the existing one. Changes are
 * committed with SaveChanges, and the saved entity is mapped into the response only on success.
 * Scope suspension then saves a second time to write the parameter rows to be removed.
 */
using System;
using System.Collections.Generic;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// Records a certificate cancellation, inserting a new application when request.Uid matches
        /// none and updating the existing one otherwise.
        /// </summary>
        public BasvuruResponse AddOrUpdateBelgeIptal(BasvuruBelgeIptalRequest request)
        {
            BasvuruResponse response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // This lookup is not null-checked, so an unknown responsible user reaches the mapper
            // as null instead of ending the call.
            var dosyaSorumlusu = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                // The message carries the Uid that was asked for, so the caller can see which
                // reference failed.
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }
            
            var laboratuvarPersoneli =
                _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);
            if (laboratuvarPersoneli == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı > " + request.LaboratuvarPersoneliUid;
                return response;
            }

            // Like the responsible user, a missing inspection is not an error here and is passed
            // on as null.
            var denetim = _denetimRepository.SelectFirst(x => x.Uid == request.DenetimNumarasiUid);

            // Whether this lookup finds a record decides between the insert branch and the update
            // branch.
            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);
            if (basvuru == null)
            {
                // Passing null as the target makes the mapper build a fresh entity, which is kept
                // as basvuru.
                basvuru = BasvuruMapper.MapForBelgeIptalRequest(request, null, dosyaSorumlusu, laboratuvar, laboratuvarPersoneli, denetim);
                // The application number is generated only for new records and before Insert, so
                // it is written by the first save.
                BasvuruNumarasiOlustur(basvuru);
                _basvuruRepository.Insert(basvuru, request.Guncelleyen);
            }
            else
            {
                // The mapper's return value is discarded, so this branch depends on it filling the
                // loaded entity in place.
                BasvuruMapper.MapForBelgeIptalRequest(request, basvuru, dosyaSorumlusu, laboratuvar, laboratuvarPersoneli, denetim);
                _basvuruRepository.Update(basvuru, request.Guncelleyen);
            }

            // The boolean from SaveChanges becomes Success or InvalidDatabase; Item is set only
            // when the save succeeded.
            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(basvuru);
            }

            return response;
        }
        /// <summary>
        /// Records a certificate suspension with the same lookups, checks and insert-or-update
        /// steps as the cancellation method, using the suspension mapper.
        /// </summary>
        public BasvuruResponse AddOrUpdateBelgeAski(BasvuruBelgeAskiRequest request)
        {
            BasvuruResponse response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var dosyaSorumlusu = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }
            
            var laboratuvarPersoneli =
                _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);
            if (laboratuvarPersoneli == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı > " + request.LaboratuvarPersoneliUid;
                return response;
            }

            var denetim = _denetimRepository.SelectFirst(x => x.Uid == request.DenetimNumarasiUid);

            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);
            if (basvuru == null)
            {
                basvuru = BasvuruMapper.MapForBelgeAskiRequest(request, null, dosyaSorumlusu, laboratuvar, laboratuvarPersoneli, denetim);
                // The number is only generated on insert; an existing suspension record keeps the
                // number it already has.
                BasvuruNumarasiOlustur(basvuru);
                _basvuruRepository.Insert(basvuru, request.Guncelleyen);
            }
            else
            {
                BasvuruMapper.MapForBelgeAskiRequest(request, basvuru, dosyaSorumlusu, laboratuvar, laboratuvarPersoneli, denetim);
                _basvuruRepository.Update(basvuru, request.Guncelleyen);
            }

            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(basvuru);
            }

            return response;
        }

        /// <summary>
        /// Records a scope suspension like the two methods above, then writes the parameter rows
        /// listed in the request to be removed, each resolved against the laboratory's own
        /// certificate parameters.
        /// </summary>
        public BasvuruResponse AddOrUpdateKapsamAski(BasvuruKapsamAskiRequest request)
        {
            BasvuruResponse response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var dosyaSorumlusu = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            var laboratuvarPersoneli =
                _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);
            if (laboratuvarPersoneli == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı > " + request.LaboratuvarPersoneliUid;
                return response;
            }

            var denetim = _denetimRepository.SelectFirst(x => x.Uid == request.DenetimNumarasiUid);

            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);
            if (basvuru == null)
            {
                basvuru = BasvuruMapper.MapForKapsamAskiRequest(request, null, dosyaSorumlusu, laboratuvar,
                    laboratuvarPersoneli, denetim);
                BasvuruNumarasiOlustur(basvuru);
                _basvuruRepository.Insert(basvuru, request.Guncelleyen);
            }
            else
            {
                BasvuruMapper.MapForKapsamAskiRequest(request, basvuru, dosyaSorumlusu, laboratuvar, laboratuvarPersoneli,
                    denetim);
                _basvuruRepository.Update(basvuru, request.Guncelleyen);
            }

            // The application itself is committed here, before any parameter row is checked or
            // written.
            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Collects a response copy of each inserted parameter row, because the entities
            // themselves are not returned.
            List<BasvuruCikarilacakBelgeParametresiDto> itemCikarilacakBelgeParametresi =
                new List<BasvuruCikarilacakBelgeParametresiDto>();

            // The list must not be null. With an empty list, no rows are deleted or inserted, and
            // the status reflects only the first save.
            if (request.CikarilacakBelgeParametreleri.Count > 0)
            {
                foreach (var dto in request.CikarilacakBelgeParametreleri)
                {
                    // Existing rows are found by application Uid, not by the item in hand, so this
                    // check is the same on every pass of the loop.
                    var cikarilacakBelgeParametresi =
                        _basvuruCikarilacakBelgeParametresiRepository.SelectFirst(x => x.BasvuruUid == request.Uid);

                    if (cikarilacakBelgeParametresi != null)
                    {
                        // Removes every stored row of this application, so that the rows from this
                        // request replace the old set instead of adding to it.
                        _basvuruCikarilacakBelgeParametresiRepository.Delete(x => x.BasvuruUid == request.Uid);
                    }

                    // A row is accepted only if the laboratory has a parameter matching all five
                    // keys: regulation, scope, parameter, method and laboratory.
                    var belgeMevzuat = _laboratuvarBelgeParametresiRepository.SelectFirst(x =>
                        x.MevzuatUid == dto.MevzuatUid && x.KapsamUid == dto.KapsamUid && x.ParametreUid == dto.ParametreUid
                        && x.MetotUid == dto.MetotUid && x.LaboratuvarUid == request.LaboratuvarUid);

                    if (belgeMevzuat == null)
                    {
                        // The application saved above stays committed when this returns; only the
                        // parameter rows of this request are left unsaved.
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Belge Parametresi Bulunamadı" + belgeMevzuat;
                        return response;
                    }
                    
                    // The new row gets a dashless GUID as its Uid. Regulation, scope, parameter
                    // and method come from the matched laboratory record, while the note and limit
                    // values come from the request item.
                    var item = new Syvaza.Data.Entity.BasvuruCikarilacakBelgeParametresi
                    {
                        Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                        BasvuruUid = basvuru.Uid,
                        Id = basvuru.Id,
                        Aciklama = dto.Aciklama,

                        MevzuatId = belgeMevzuat.MevzuatId,
                        Mevzuat = belgeMevzuat.Mevzuat,
                        MevzuatUid = belgeMevzuat.MevzuatUid,

                        KapsamId = belgeMevzuat.KapsamId,
                        Kapsam = belgeMevzuat.Kapsam,
                        KapsamUid = belgeMevzuat.KapsamUid,

                        ParametreId = belgeMevzuat.ParametreId,
                        Parametre = belgeMevzuat.Parametre,
                        ParametreUid = belgeMevzuat.ParametreUid,

                        MetotId = belgeMevzuat.MetotId,
                        Metot = belgeMevzuat.Metot,
                        MetotUid = belgeMevzuat.MetotUid,
                        MetotAciklama = belgeMevzuat.MetotAciklama,

                        LimitBirimiId = dto.LimitBirimiId,
                        LimitBirimi = dto.LimitBirimi,
                        AltLimit = dto.AltLimit,
                        UstLimit = dto.UstLimit,
                    };

                    // Mirrors the entity's fields except Uid and Id, so the response shows the
                    // resolved names instead of only the requested Uids.
                    itemCikarilacakBelgeParametresi.Add( new BasvuruCikarilacakBelgeParametresiDto()
                    {
                        BasvuruUid = basvuru.Uid,
                        Aciklama = dto.Aciklama,

                        MevzuatId = belgeMevzuat.MevzuatId,
                        Mevzuat = belgeMevzuat.Mevzuat,
                        MevzuatUid = belgeMevzuat.MevzuatUid,

                        KapsamId = belgeMevzuat.KapsamId,
                        Kapsam = belgeMevzuat.Kapsam,
                        KapsamUid = belgeMevzuat.KapsamUid,

                        ParametreId = belgeMevzuat.ParametreId,
                        Parametre = belgeMevzuat.Parametre,
                        ParametreUid = belgeMevzuat.ParametreUid,

                        MetotId = belgeMevzuat.MetotId,
                        Metot = belgeMevzuat.Metot,
                        MetotUid = belgeMevzuat.MetotUid,
                        MetotAciklama = belgeMevzuat.MetotAciklama,

                        LimitBirimiId = dto.LimitBirimiId,
                        LimitBirimi = dto.LimitBirimi,
                        AltLimit = dto.AltLimit,
                        UstLimit = dto.UstLimit
                        
                    });

                    _basvuruCikarilacakBelgeParametresiRepository.Insert(item, request.Guncelleyen);
                }

                // This is Success only if both saves succeed. Because && short-circuits, a failed
                // first save skips this SaveChanges and the result is InvalidDatabase; a failure
                // here gives the same status.
                response.Status = response.Status.IsSuccess && _basvuruCikarilacakBelgeParametresiRepository.SaveChanges()
                    ? ResponseStatus.Success
                    : ResponseStatus.InvalidDatabase;
            }

            if (response.Status.IsSuccess)
            {
                // The response is built from the application plus the collected copies, so it
                // lists only the rows written in this call.
                response.Item = BasvuruMapper.MapListCikarilacak(basvuru, itemCikarilacakBelgeParametresi);
            }

            return response;
        }

        /// <summary>
        /// Flips the active flag of a laboratory file linked to an application. request.Uid is
        /// matched against the file's DosyaUid, not against an application Uid.
        /// </summary>
        public BasvuruResponse UpdateBasvuruLaboratuvarDosyasi(BasvuruYeterlikLaboratuvarDosyasiRequest request)
        {
            BasvuruResponse response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var basvuruLaboratuvarDOsyasi =
                _basvuruLaboratuvarDosyasiRepository.SelectFirst(x => x.DosyaUid == request.Uid);
            if (basvuruLaboratuvarDOsyasi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // This is a toggle, not a set: true becomes false and false becomes true, so two
            // identical calls restore the starting state.
            basvuruLaboratuvarDOsyasi.Aktif = !basvuruLaboratuvarDOsyasi.Aktif;

            _basvuruLaboratuvarDosyasiRepository.Update(basvuruLaboratuvarDOsyasi, request.Guncelleyen);

            // No Item is filled on this path; callers get only the status.
            response.Status = _basvuruLaboratuvarDosyasiRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            return response;
        }

        /// <summary>
        /// Updates an existing application only. An unknown Uid gives NotFound rather than an
        /// insert, and no new application number is generated.
        /// </summary>
        public BasvuruResponse UpdateBasvuru(BasvuruRequest request)
        {
            BasvuruResponse response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);
            if (basvuru == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // MapRequest copies the request's values onto the loaded entity, which is then marked
            // updated under the user in request.Guncelleyen.
            BasvuruMapper.MapRequest(request, basvuru);

            _basvuruRepository.Update(basvuru, request.Guncelleyen);

            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(basvuru);
            }

            return response;
        }
    }
}
