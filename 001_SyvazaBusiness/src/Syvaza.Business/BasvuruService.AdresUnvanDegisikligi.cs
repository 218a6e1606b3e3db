/*
 * Records scope edits for a Basvuru and creates or updates Basvuru records for address and title
 * changes, using the repositories, connection string and logger held by the partial
 * BasvuruService. The two Insert methods look up each MKPM record by Uid and copy its Mevzuat,
 * Kapsam, Parametre and Metot fields into a new row and a matching DTO. They stage the row only
 * when no matching row exists yet, call SaveChanges, and return an anonymous object pairing the
 * response with the DTO list. The two AddOrUpdate methods check the request, load the laboratory
 * and its staff member, map the request onto a new or existing Basvuru, save it, and return the
 * mapped DTO on success.
 */
using System;
using System.Collections.Generic;
using Syvaza.Core.Enumerations;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System.Linq.Expressions;
using Oracle.ManagedDataAccess.Client;
using NLog;
using NLog.Fluent;
using System.Data.Common;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// Adds one MKPM to a Basvuru's parameters to be added. The caller supplies the DTO list
        /// and this method adds to it, so several calls can build up one list; the list is also
        /// returned in the anonymous result as belgeParametreleri. An empty or whitespace mkpmUid
        /// does nothing and returns Success with the list unchanged.
        /// </summary>
        public object InsertEklenecekBelgeParam(string mkpmUid, BasvuruKapsamDuzenlemeRequest request, Data.Entity.Basvuru entity, List<BasvuruBelgeParametresiDto> belgeParametreleri)
        {
            // Starts as Success, so the empty-Uid path and the already-present path both report
            // success without a save.
            var response = new BasvuruResponse { Status = ResponseStatus.Success };
            if (!string.IsNullOrWhiteSpace(mkpmUid))
            {
                var mkpmEntitiy = _mkpmRepository.SelectFirst(x => x.Uid == mkpmUid);

                // An unknown Uid returns before anything is added to the list or staged.
                if (mkpmEntitiy == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "MKPM Bulunamadı (liste için) > " + mkpmUid;
                    return response;
                }

                // Limits, unit and Aciklama come from the request and every other descriptive
                // field from the MKPM record; Uid is a fresh Guid written without dashes.
                var belgeParametresi = new Data.Entity.BasvuruBelgeParametresi()
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                    Aciklama = request.Aciklama,
                    Id = entity.Id,
                    BasvuruUid = entity.Uid,
                    MKPMId = mkpmEntitiy.Id,
                    MKPMUid = mkpmEntitiy.Uid,
                    MKPM = mkpmEntitiy.Ad,
                    MevzuatId = mkpmEntitiy.MevzuatId,
                    MevzuatUid = mkpmEntitiy.MevzuatUid,
                    Mevzuat = mkpmEntitiy.Mevzuat,
                    KapsamId = mkpmEntitiy.KapsamId,
                    KapsamUid = mkpmEntitiy.KapsamUid,
                    Kapsam = mkpmEntitiy.Kapsam,
                    ParametreId = mkpmEntitiy.ParametreId,
                    ParametreUid = mkpmEntitiy.ParametreUid,
                    Parametre = mkpmEntitiy.Parametre,
                    MetotId = mkpmEntitiy.MetotId,
                    MetotUid = mkpmEntitiy.MetotUid,
                    Metot = mkpmEntitiy.Metot,
                    MetotAciklama = mkpmEntitiy.MetotAciklama,
                    LimitBirimiId = request.LimitBirimiId,
                    LimitBirimi = request.LimitBirimi,
                    Altlimit = request.Altlimit,
                    Ustlimit = request.Ustlimit
                };

                // The DTO is appended before the duplicate check below, so the returned list
                // includes this MKPM even when no new row is inserted.
                belgeParametreleri.Add(new BasvuruBelgeParametresiDto
                {
                    Uid = belgeParametresi.Uid,
                    Aciklama = request.Aciklama,
                    BasvuruUid = entity.Uid,
                    MKPMUid = mkpmEntitiy.Uid,
                    MKPM = mkpmEntitiy.Ad,
                    MevzuatUid = mkpmEntitiy.MevzuatUid,
                    Mevzuat = mkpmEntitiy.Mevzuat,
                    KapsamUid = mkpmEntitiy.KapsamUid,
                    Kapsam = mkpmEntitiy.Kapsam,
                    ParametreUid = mkpmEntitiy.ParametreUid,
                    Parametre = mkpmEntitiy.Parametre,
                    MetotUid = mkpmEntitiy.MetotUid,
                    Metot = mkpmEntitiy.Metot,
                    MetotAciklama = mkpmEntitiy.MetotAciklama,
                    LimitBirimiId = request.LimitBirimiId,
                    Altlimit = request.Altlimit,
                    Ustlimit = request.Ustlimit
                });

                // A row is staged only when this Basvuru has no non-deleted row for the same MKPM,
                // so a repeated call inserts nothing and keeps the Success status.
                if (_basvuruBelgeParametresiRepository.SelectFirst(x => x.MKPMUid == belgeParametresi.MKPMUid && x.BasvuruUid == belgeParametresi.BasvuruUid && x.IsDeleted == false) == null)
                {
                    _basvuruBelgeParametresiRepository.Insert(belgeParametresi, request.Guncelleyen);
                    // SaveChanges runs only on this insert path, and a failed save turns the
                    // status into InvalidDatabase.
                    response.Status = _basvuruBelgeParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                }
            }

            return new { response, belgeParametreleri };
        }

        /// <summary>
        /// Records each MKPM Uid in request.YeniCikanParametreler as a parameter to remove from the
        /// laboratory's existing set. The Uids are checked in order, and the first one that fails
        /// ends the method, returning the error status with the DTOs collected so far. Rows staged
        /// in the loop are saved by one SaveChanges call after it, so an early return skips that
        /// call. With an empty list the loop is skipped and the status comes from SaveChanges
        /// alone.
        /// </summary>
        public object InsertCikarilacakBelgeParam(BasvuruKapsamDuzenlemeRequest request, Data.Entity.Basvuru entity)
        {
            var response = new BasvuruResponse();

            var cikarilacakParametreler = new List<BasvuruCikarilacakBelgeParametresiDto>();
            try
            {
                foreach (var uid in request.YeniCikanParametreler)
                {
                    var mkpmEntity = _mkpmRepository.SelectFirst(x => x.Uid == uid);
                    if (mkpmEntity == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "MKPM Bulunamadı (liste için) > " + uid;
                        return new { response, cikarilacakBelgeParametreleri = cikarilacakParametreler };
                    }

                    // Rejects an MKPM that already has an active removal row for this Basvuru.
                    var cikarilacakMKPM = _basvuruCikarilacakBelgeParametresiRepository.SelectFirst(x => x.MKPMUid == uid && x.BasvuruUid == entity.Uid && x.Aktif);
                    if (cikarilacakMKPM != null)
                    {
                        response.Status = ResponseStatus.InvalidRequest;
                        response.Status.InnerDescription = "MKPM önceden eklenmiş > " + mkpmEntity.Mevzuat + "-" + mkpmEntity.Kapsam + "-" + mkpmEntity.Parametre + "-" + mkpmEntity.Metot + "-" + mkpmEntity.MetotAciklama;
                        return new { response, cikarilacakBelgeParametreleri = cikarilacakParametreler };
                    }

                    // The MKPM must already be among this laboratory's own parameters, matched on
                    // LaboratuvarUid; otherwise there is nothing to remove.
                    var gelmisBelgeParametresi = _laboratuvarBelgeParametresiRepository.SelectFirst(x => x.MKPMUid == uid && x.LaboratuvarUid == entity.LaboratuvarUid);

                    if (gelmisBelgeParametresi == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "MKPM Bulunamadı > " + uid;
                        return new { response, cikarilacakBelgeParametreleri = cikarilacakParametreler };
                    }

                    // Unlike the row for an added parameter, the limits, unit and Aciklama here
                    // are copied from the laboratory's existing parameter rather than taken from
                    // the request.
                    var cikarilacakBelgeParametresi = new BasvuruCikarilacakBelgeParametresi()
                    {
                        Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                        Id = entity.Id,
                        BasvuruUid = entity.Uid,
                        MKPMId = mkpmEntity.Id,
                        MKPMUid = mkpmEntity.Uid,
                        MevzuatId = mkpmEntity.MevzuatId,
                        MevzuatUid = mkpmEntity.MevzuatUid,
                        Mevzuat = mkpmEntity.Mevzuat,
                        KapsamId = mkpmEntity.KapsamId,
                        KapsamUid = mkpmEntity.KapsamUid,
                        Kapsam = mkpmEntity.Kapsam,
                        ParametreId = mkpmEntity.ParametreId,
                        ParametreUid = mkpmEntity.ParametreUid,
                        Parametre = mkpmEntity.Parametre,
                        MetotId = mkpmEntity.MetotId,
                        MetotUid = mkpmEntity.MetotUid,
                        Metot = mkpmEntity.Metot,
                        MetotAciklama = mkpmEntity.MetotAciklama,
                        LimitBirimiId = gelmisBelgeParametresi.LimitBirimiId,
                        LimitBirimi = gelmisBelgeParametresi.LimitBirimi,
                        AltLimit = gelmisBelgeParametresi.Altlimit,
                        UstLimit = gelmisBelgeParametresi.Ustlimit,
                        Aciklama = gelmisBelgeParametresi.Aciklama
                    };

                    // Appended before the check below, so the returned list also holds MKPMs that
                    // end up not inserted.
                    cikarilacakParametreler.Add(new BasvuruCikarilacakBelgeParametresiDto
                    {
                        BasvuruUid = entity.Uid,
                        MKPMId = mkpmEntity.Id,
                        MKPMUid = mkpmEntity.Uid,
                        MevzuatUid = mkpmEntity.MevzuatUid,
                        Mevzuat = mkpmEntity.Mevzuat,
                        KapsamUid = mkpmEntity.KapsamUid,
                        Kapsam = mkpmEntity.Kapsam,
                        ParametreUid = mkpmEntity.ParametreUid,
                        Parametre = mkpmEntity.Parametre,
                        MetotUid = mkpmEntity.MetotUid,
                        Metot = mkpmEntity.Metot,
                        MetotAciklama = mkpmEntity.MetotAciklama,
                        LimitBirimiId = gelmisBelgeParametresi.LimitBirimiId,
                        AltLimit = gelmisBelgeParametresi.Altlimit,
                        UstLimit = gelmisBelgeParametresi.Ustlimit,
                        Aciklama = gelmisBelgeParametresi.Aciklama
                    });

                    // Skips the insert when the same Basvuru has a non-deleted row adding this
                    // MKPM, so that MKPM is not recorded as both added and removed.
                    var basvuruBelgeParametresi = _basvuruBelgeParametresiRepository.SelectFirst(x => x.MKPMUid == cikarilacakBelgeParametresi.MKPMUid && x.BasvuruUid == cikarilacakBelgeParametresi.BasvuruUid && x.IsDeleted == false);
                    if (basvuruBelgeParametresi == null)
                    {
                        _basvuruCikarilacakBelgeParametresiRepository.Insert(cikarilacakBelgeParametresi, request.Guncelleyen);
                    }
                    
                }
                response.Status = _basvuruCikarilacakBelgeParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            }
            catch (Exception ex)
            {
                // An exception from any lookup, insert or save is logged with its message only and
                // reported as InvalidDatabase; the DTOs gathered up to that point are still
                // returned.
                _logger.Error("Çıkarılacak parametre hataya düştü: " + ex.Message);
                response.Status = ResponseStatus.InvalidDatabase;
            }

            // Any Status still null at this point is reported as Success.
            response.Status = response.Status ?? ResponseStatus.Success;

            return new { response, cikarilacakBelgeParametreleri = cikarilacakParametreler };
        }



        //YÖNETİCİ MÜRACAAT DÜZENLEME - ADRES DEĞİŞİKLİĞİ
        public BasvuruResponse AddOrUpdateAdresDegisikligi(BasvuruAdresDegisikligiRequest request)
        {
            // Creates a Basvuru when request.Uid matches no record and otherwise updates the
            // matching one. Every lookup failure returns before the Basvuru repository is touched.
            var response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The DosyaSorumlusu result is not checked, so a user that is not found reaches the
            // mapper as null.
            var dosyaSorumlusu = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = $"Laboratuvar Bulunamadı > {request.LaboratuvarUid}";
                return response;
            }

            var laboratuvarPersoneli = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);

            if (laboratuvarPersoneli == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = $"Laboratuvar Personeli Bulunamadı > {request.LaboratuvarPersoneliUid}";
                return response;
            }

            // These hold the Ad values read from the Il and Ilce tables. Both lookups run before
            // the Basvuru is loaded, so an unknown id rejects the request with nothing staged.
            object il;
            object ilce;

            // Each lookup opens its own connection, which the using block closes, including on the
            // early return inside it.
            using (OracleConnection conn = new OracleConnection(_connectionString))
            {
                // The id is passed as a bind parameter named ilId to match :ilId in the SQL.
                // ExecuteScalar returns the Ad of the first row, or null when no row matches.
                OracleCommand comm = new OracleCommand("SELECT LAB_YETERLIK.\"Il\".\"Ad\" FROM LAB_YETERLIK.\"Il\" WHERE LAB_YETERLIK.\"Il\".\"Id\" = :ilId", conn);
                comm.Parameters.Add(new OracleParameter("ilId", request.IlId));

                conn.Open();

                il = comm.ExecuteScalar();
                if (il == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = $"il tanımlı değil";
                    return response;
                }                
            }
            using (OracleConnection conn = new OracleConnection(_connectionString))
            {
                OracleCommand comm = new OracleCommand("SELECT LAB_YETERLIK.\"Ilce\".\"Ad\" FROM LAB_YETERLIK.\"Ilce\" WHERE LAB_YETERLIK.\"Ilce\".\"Id\" = :ilId", conn);
                // The bind name ilId is reused here with IlceId as its value; it only has to match
                // the :ilId placeholder in this query.
                comm.Parameters.Add(new OracleParameter("ilId", request.IlceId));

                conn.Open();

                ilce = comm.ExecuteScalar();
                if (ilce == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = $"ilce tanımlı değil";
                    return response;
                }
            }
            
            // The Basvuru found by request.Uid decides between insert and update.
            var entity = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                // For a new record the mapper is given null as the existing entity, and the entity
                // it returns is the one inserted.
                entity = BasvuruMapper.MapForAdresDegisikligiRequest(request, null, dosyaSorumlusu, laboratuvar, laboratuvarPersoneli, null, null, null, null, null);

                // The province and district ids come from the request and their names from the two
                // queries above; they are set after mapping.
                entity.IlId = request.IlId;
                entity.Il = il.ToString();
                entity.IlceId = request.IlceId;
                entity.Ilce = ilce.ToString();

                // Only a new Basvuru gets an application number, assigned before Insert; the
                // update path does not call this.
                BasvuruNumarasiOlustur(entity);
                _basvuruRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                // The loaded entity is passed to the mapper, and the mapper's return value is not
                // used on this path.
                BasvuruMapper.MapForAdresDegisikligiRequest(request, entity, dosyaSorumlusu, laboratuvar, laboratuvarPersoneli, null, null, null, null, null);

                entity.IlId = request.IlId;
                entity.Il = il.ToString();
                entity.IlceId = request.IlceId;
                entity.Ilce = ilce.ToString();

                _basvuruRepository.Update(entity, request.Guncelleyen);
            }

            // The result of SaveChanges alone decides the status for both the insert and the
            // update path.
            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Item is set only after a successful save; on InvalidDatabase the response carries no
            // record.
            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(entity);
            }

            return response;
        }


        //YÖNETİCİ MÜRACAAT DÜZENLEME - Ünvan Degisikligi
        public BasvuruResponse AddOrUpdateUnvanDegisikligi(BasvuruUnvanDegisikligiRequest request)
        {
            // Follows the same flow as AddOrUpdateAdresDegisikligi without the Il and Ilce
            // lookups, and uses MapForUnvanDegisikligiRequest for both new and existing records.
            var response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // As in the address flow, a DosyaSorumlusu that is not found is not rejected and
            // reaches the mapper as null.
            var dosyaSorumlusu = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = $"Laboratuvar Bulunamadı > {request.LaboratuvarUid}";
                return response;
            }

            var laboratuvarPersoneli = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);

            if (laboratuvarPersoneli == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = $"Laboratuvar Personeli Bulunamadı > {request.LaboratuvarPersoneliUid}";
                return response;
            }

            var entity = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                entity = BasvuruMapper.MapForUnvanDegisikligiRequest(request, null, dosyaSorumlusu, laboratuvar, laboratuvarPersoneli);

                // An application number is assigned only to a new Basvuru, before it is inserted.
                BasvuruNumarasiOlustur(entity);
                _basvuruRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                BasvuruMapper.MapForUnvanDegisikligiRequest(request, entity, dosyaSorumlusu, laboratuvar, laboratuvarPersoneli);
                _basvuruRepository.Update(entity, request.Guncelleyen);
            }

            // The status comes from SaveChanges alone, and Item is mapped from the saved entity
            // only when the save succeeds.
            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(entity);
            }

            return response;
        }
    }
}
