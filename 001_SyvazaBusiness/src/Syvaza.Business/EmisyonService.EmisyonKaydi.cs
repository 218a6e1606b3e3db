/*
 * Creates or updates an emission record together with its dependent rows, and adds emission source
 * records. AddOrUptadeEmisyon checks the request, resolves the laboratory and the province name,
 * and saves the main record before its document parameters, cooperation rows, measurement date,
 * personnel and devices. On an update, existing parameter, personnel and device rows for the
 * record are deleted and rebuilt from the request, so the request's lists replace the stored ones.
 * Each repository's SaveChanges can only turn the response status to InvalidDatabase, so one
 * failure stays in the result. AddEmisyonKaynakBilgisi saves one source row and then rebuilds the
 * whole emission response through GetEmisyonRequest and GetEmisyonResponse.
 */
using System.Security.Principal;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Syvaza.Contract.Models.Dto;

namespace Syvaza.Business
{
    public partial class EmisyonService: IEmisyonService
    {
        /// <summary>
        /// Returns InvalidRequest, NotFound or InvalidRelatedEntity early when input or a
        /// referenced row is missing; otherwise returns the saved record mapped back into the
        /// response, with Item set only when every save succeeded.
        /// </summary>
        public EmisyonResponse AddOrUptadeEmisyon(EmisyonRequest request)
        {
            var response = new EmisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The laboratory must exist; without it nothing is written and NotFound names the
            // missing Uid.
            var lEntity = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (lEntity == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            // Unlike the laboratory above, the central laboratory is not checked for existence and
            // goes to the mapper as whatever SelectFirst returned.
            var mEntity = _laboratuvarRepository.SelectFirst(x => x.Uid == request.MerkezLaboratuvarUid);
            object ilIsmi;
            using (var connection = new OracleConnection(_connectionString))
            {
                // The province name is read with raw SQL over its own Oracle connection, using the
                // :ilId bind variable rather than string concatenation; the using block closes the
                // connection on the early return too.
                var commandText = "SELECT LAB_YETERLIK.\"Il\".\"Ad\" FROM LAB_YETERLIK.\"Il\" WHERE LAB_YETERLIK.\"Il\".\"Id\" = :ilId";
                var command = new OracleCommand(commandText, connection);
                command.Parameters.Add(new OracleParameter("ilId", request.IlId));
                connection.Open();
                // ExecuteScalar yields null when no province row has this Id, which is treated as
                // an unknown province before anything is inserted or updated.
                ilIsmi = command.ExecuteScalar();
                if (ilIsmi == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "il tanımlı değil";
                    return response;
                }
            }

            // Counts the measurement days inclusively: a start and end three whole days apart give
            // TotalDays 3 and temp 4; a fractional span is rounded to the nearest whole number by
            // Convert.ToInt32.
            var temp = Convert.ToInt32((request.OlcumBitisTarihi - request.OlcumBaslangicTarihi).TotalDays) + 1;

            var numberOfParams = 1;
            // Takes the smaller of the personnel and device counts; with 2 personnel, 3 devices
            // and temp 4, CalismaHakki becomes 4 * 2 * 11 = 88, and it overwrites any value sent
            // in the request.
            numberOfParams = request.LaboratuvarPersonelleri.Count <= request.LaboratuvarCihazlari.Count ? request.LaboratuvarPersonelleri.Count : request.LaboratuvarCihazlari.Count;
            request.CalismaHakki = temp * numberOfParams * 11;
            //1-. Aşama İşlemleri
            //Emisyon Entity
            var entity = _emisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            // Mode flag for the rest of the method: 1 means the record was just created, 2 means
            // an existing record with this Uid was updated.
            int eskyenis = 1;
            if (entity == null)
            {
                entity = EmisyonMapper.MapRequest(request, null, lEntity,mEntity);
                entity.IlMudurluguId = request.IlId;
                entity.IlMudurlugu = ilIsmi.ToString();
                KayitNumarasiOlustur(entity);
                // A SistemNo of exactly ten characters skips SistemNumarasiOlustur; any other
                // value, or null, gets a generated system number.
                if (request.SistemNo != null && request.SistemNo.Length == 10)
                {
                }
                else
                {
                    SistemNumarasiOlustur(entity);
                }

                var insertedEntity = _emisyonRepository.Insert(entity, request.Guncelleyen);
                // With a ten-character SistemNo, the source rows of the air emission record that
                // has that system number are copied onto the new record.
                if (request.SistemNo != null && request.SistemNo.Length == 10)
                {
                    var emEntity = _emisyonRepository.SelectFirst(x => x.SistemNumarasi == request.SistemNo && x.EmisyonTuruId == (int)EmisyonTuru.HavaEmisyonu);
                    if (emEntity != null)
                    {
                        var eksistemno = _emisyonKaynakBilgisiRepository.SelectAll(x => x.EmisyonUid == emEntity.Uid);
                        foreach (var kaynak in eksistemno)
                        {


                            // Each copy gets a fresh Uid and points at the newly inserted record;
                            // MapSistemNumarali fills the rest from the existing source row.
                            var joke = new EmisyonKaynakBilgisiRequest
                            {
                                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                                EmisyonUid = insertedEntity.Uid
                            };
                            var entidson = EmisyonKaynakBilgisiMapper.MapSistemNumarali(joke, kaynak);
                            _emisyonKaynakBilgisiRepository.Insert(entidson, request.Guncelleyen);
                            // Saves after every copied row, so the copies already saved stay in
                            // place even if a later one fails.
                            _emisyonKaynakBilgisiRepository.SaveChanges();
                        }
                    }


                }


            }
            else
            {
                // On update the mapper writes onto the tracked entity in place, and the province
                // fields are refreshed from the request just as for a new record.
                EmisyonMapper.MapRequest(request, entity, lEntity,mEntity);
                entity.IlMudurluguId = request.IlId;
                entity.IlMudurlugu = ilIsmi.ToString();
                _emisyonRepository.Update(entity, request.Guncelleyen);
                eskyenis = 2;
            }

            // Sets the first status of the whole operation from saving the main record; later
            // steps only ever downgrade it to InvalidDatabase and never reset it to Success.
            response.Status = _emisyonRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            var belgeParametresiDtoList = new List<EmisyonBelgeParametresiDto>();
            //Belge Parametresi Entity ekle
            if (eskyenis == 2)
            {
                // Clearing the old emission and cooperation document parameters first makes the
                // loop below a full replacement rather than an append.
                _emisyonBelgeParametresiRepository.Delete(x => x.EmisyonUid == entity.Uid);
                _isbirligiBelgeParametresiRepository.Delete(x => x.ReferansUid == entity.Uid);
            }
            foreach (var dto in request.EklenicekBelgeParametreleri)
            {
                var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == dto.LaboratuvarUid);
                var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == dto.MKPMUid);
                // A missing method returns at once; the main record and any parameters saved in
                // earlier iterations are already committed at this point.
                if (mkpm == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Metot Bulunamadı (liste için) > " + dto.MKPMUid;
                    return response;
                }

                //isbirligi
                var entityIsbirligi = _laboratuvarIsbirligiParametresiRepository.SelectFirst(x => x.LaboratuvarUid == dto.LaboratuvarUid && x.MKPMUid == dto.MKPMUid);
                if (entityIsbirligi != null)
                {
                    var ilab = _laboratuvarRepository.SelectFirst(x => x.Uid == entityIsbirligi.IsBirligiLaboratuvarUid);
                    var requestIsbirligi = new IsbirligiRequest
                    {
                        Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                        ReferansUid = entity.Uid,
                        ReferansTablo = "Emisyon",
                        KullanimBaslangicTarihi = entityIsbirligi.BaslangicTarihi,
                        KullanimBitisTarihi = entityIsbirligi.BitisTarihi,
                    };
                    // Inserts the cooperation row only when none exists yet for this emission and
                    // partner laboratory, so several parameters with the same partner share one
                    // row.
                    if (_isbirligiRepository.SelectFirst(x => x.ReferansUid == entity.Uid && x.LaboratuvarUid == entityIsbirligi.IsBirligiLaboratuvarUid) == null)
                    {
                        _isbirligiRepository.Insert(IsbirligiMapper.MapRequest(requestIsbirligi, null, ilab, laboratuvar), request.Guncelleyen);
                    }
                    var requestIsbirligiBelge = new IsbirligiBelgeParametresiRequest
                    {
                        Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                        ReferansUid = entity.Uid,
                        ReferansTablo = "Emisyon",
                        KullanimBaslangicTarihi = entityIsbirligi.BaslangicTarihi,
                        KullanimBitisTarihi = entityIsbirligi.BitisTarihi,
                    };
                    // A cooperation document parameter is inserted for each matching parameter,
                    // carrying the agreement's start and end dates.
                    _isbirligiBelgeParametresiRepository.Insert(IsbirligiBelgeParametresiMapper.MapRequest(requestIsbirligiBelge, null, mkpm, ilab, laboratuvar), request.Guncelleyen);
                    if (!_isbirligiBelgeParametresiRepository.SaveChanges()) response.Status = ResponseStatus.InvalidDatabase;
                }

                // Copies the legislation, scope, parameter and method ids, Uids and names from the
                // method record onto the parameter row, so that row carries them itself.
                var belgeParametresiEntity = new EmisyonBelgeParametresi
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                    Aciklama = dto.Aciklama,
                    Id = entity.Id,
                    EmisyonUid = entity.Uid,
                    MKPMId = mkpm.Id,
                    MKPMUid = mkpm.Uid,
                    MKPM = mkpm.Ad,
                    MevzuatId = mkpm.MevzuatId,
                    MevzuatUid = mkpm.MevzuatUid,
                    Mevzuat = mkpm.Mevzuat,
                    KapsamId = mkpm.KapsamId,
                    KapsamUid = mkpm.KapsamUid,
                    Kapsam = mkpm.Kapsam,
                    ParametreId = mkpm.ParametreId,
                    ParametreUid = mkpm.ParametreUid,
                    Parametre = mkpm.Parametre,
                    MetotId = mkpm.MetotId,
                    MetotUid = mkpm.MetotUid,
                    Metot = mkpm.Metot,
                    MetotAciklama = mkpm.MetotAciklama,
                    OlcumSuresi = dto.OlcumSuresi
                };
                // The parameter's laboratory lookup is not required to succeed; when it finds
                // nothing the laboratory fields of the row stay unset.
                if (laboratuvar != null)
                {
                    belgeParametresiEntity.LaboratuvarId = laboratuvar.Id;
                    belgeParametresiEntity.LaboratuvarUid = laboratuvar.Uid;
                    belgeParametresiEntity.Laboratuvar = laboratuvar.Ad;
                }

                belgeParametresiDtoList.Add(new EmisyonBelgeParametresiDto
                {
                    Aciklama = dto.Aciklama,
                    EmisyonUid = entity.Uid,
                    OlcumSuresi = dto.OlcumSuresi,
                    MKPMUid = mkpm.Uid,
                    MKPM = mkpm.Ad,
                    MevzuatUid = mkpm.MevzuatUid,
                    Mevzuat = mkpm.Mevzuat,
                    KapsamUid = mkpm.KapsamUid,
                    Kapsam = mkpm.Kapsam,
                    ParametreUid = mkpm.ParametreUid,
                    Parametre = mkpm.Parametre,
                    MetotUid = mkpm.MetotUid,
                    Metot = mkpm.Metot,
                    MetotAciklama = mkpm.MetotAciklama
                });
                _emisyonBelgeParametresiRepository.Insert(belgeParametresiEntity, request.Guncelleyen);
                // Saving per parameter means a failure here marks the status but the loop keeps
                // going with the next parameter.
                if (!_emisyonBelgeParametresiRepository.SaveChanges()) response.Status = ResponseStatus.InvalidDatabase;
            }

            //EmisyonTarih Entity Ekle
            if (eskyenis == 1)
            {
                // A new record gets exactly one date row built from the measurement period and
                // laboratory just stored on the entity.
                var emisyonTarihRequest = new EmisyonTarihRequest
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                    EmisyonUid = entity.Uid,
                    OlcumBaslangicTarihi = entity.OlcumBaslangicTarihi,
                    OlcumBitisTarihi = entity.OlcumBitisTarihi,
                    LaboratuvarUid = entity.LaboratuvarUid
                };
                var emisyonTarihEntity = EmisyonTarihMapper.MapRequest(emisyonTarihRequest, null);
                _emisyonTarihRepository.Insert(emisyonTarihEntity, request.Guncelleyen);
                if (!_emisyonTarihRepository.SaveChanges()) response.Status = ResponseStatus.InvalidDatabase;
            }
            if (eskyenis == 2)
            {
                var emisyonTarihRequest = new EmisyonTarihRequest
                {
                    EmisyonUid = entity.Uid,
                    OlcumBaslangicTarihi = entity.OlcumBaslangicTarihi,
                    OlcumBitisTarihi = entity.OlcumBitisTarihi,
                    LaboratuvarUid = entity.LaboratuvarUid
                };
                // On update the date row is looked up by the emission Uid; if found its Uid is
                // kept and it is updated, otherwise a new row with a fresh Uid is inserted.
                var emisyonTarihEntity = _emisyonTarihRepository.SelectFirst(x => x.EmisyonUid == entity.Uid);
                var yeniTarih = emisyonTarihEntity == null;
                emisyonTarihRequest.Uid = yeniTarih ? StringHelper.ToNoDashString(Guid.NewGuid()) : emisyonTarihEntity.Uid;
                emisyonTarihEntity = EmisyonTarihMapper.MapRequest(emisyonTarihRequest, emisyonTarihEntity);
                if (yeniTarih) _emisyonTarihRepository.Insert(emisyonTarihEntity, request.Guncelleyen);
                else _emisyonTarihRepository.Update(emisyonTarihEntity, request.Guncelleyen);
                if (!_emisyonTarihRepository.SaveChanges()) response.Status = ResponseStatus.InvalidDatabase;
            }

            //LaboratuvarPersonelleri
            if (request.LaboratuvarPersonelleri != null)
            {
                var personelUidList = request.LaboratuvarPersonelleri;
                // Existing personnel links are counted and deleted only when present, so the
                // request's list fully replaces the stored one.
                var personelSayisi = _emisyonLaboratuvarPersoneliRepository.SelectAll(x => x.EmisyonUid == entity.Uid).Count();
                if (personelSayisi > 0)
                {
                    _emisyonLaboratuvarPersoneliRepository.Delete(x => x.EmisyonUid == entity.Uid);
                }

                foreach (var personelUid in personelUidList)
                {
                    var personelEntity = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == personelUid);
                    // An unknown personnel Uid stops the method with InvalidRelatedEntity and
                    // names the Uid that failed.
                    if (personelEntity == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı (liste için) > " + personelUid;
                        return response;
                    }

                    var emisyonPersonelReq = new EmisyonLaboratuvarPersoneliRequest
                    {
                        Guncelleyen = 1,
                        EmisyonUid = entity.Uid,
                        Tur = 1
                    };
                    // The mapper builds the link row from this minimal request plus the resolved
                    // personnel entity.
                    var emisyonPersonelEntity = EmisyonLaboratuvarPersoneliMapper.MapRequest(emisyonPersonelReq, null, personelEntity);
                    _emisyonLaboratuvarPersoneliRepository.Insert(emisyonPersonelEntity, request.Guncelleyen);
                }
            }

            //LaboratuvarCihazlari
            if (request.LaboratuvarCihazlari != null)
            {
                var cihazUidList = request.LaboratuvarCihazlari;
                // Devices follow the same replace pattern as personnel: delete the stored links,
                // then insert one per Uid in the request.
                var cihazSayisi = _emisyonLaboratuvarCihaziRepository.SelectAll(x => x.EmisyonUid == entity.Uid).Count();
                if (cihazSayisi > 0)
                {
                    _emisyonLaboratuvarCihaziRepository.Delete(x => x.EmisyonUid == entity.Uid);
                }

                foreach (var cihazUid in cihazUidList)
                {
                    var cihazEntity = _laboratuvarCihaziRepository.SelectFirst(x => x.Uid == cihazUid);
                    // An unknown device Uid stops the method with InvalidRelatedEntity in the same
                    // way as for personnel.
                    if (cihazEntity == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Cihazı Bulunamadı (liste için) > " + cihazUid;
                        return response;
                    }

                    var emisyonCihazReq = new EmisyonLaboratuvarCihaziRequest
                    {
                        Guncelleyen = 1,
                        EmisyonUid = entity.Uid,
                        Tur = 1
                    };
                    var emisyonCihazEntity = EmisyonLaboratuvarCihaziMapper.MapRequest(emisyonCihazReq, null, cihazEntity);
                    _emisyonLaboratuvarCihaziRepository.Insert(emisyonCihazEntity, request.Guncelleyen);
                }
            }


            // The personnel and device inserts are saved here together; both saves run, and either
            // failing sets InvalidDatabase.
            if (!_emisyonLaboratuvarPersoneliRepository.SaveChanges()) response.Status = ResponseStatus.InvalidDatabase;
            if (!_emisyonLaboratuvarCihaziRepository.SaveChanges()) response.Status = ResponseStatus.InvalidDatabase;

            // The mapped record is returned only when no step has changed the status away from
            // success.
            if (response.Status.IsSuccess)
            {
                response.Item = EmisyonMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Reads one emission record for step one of the form, using the lighter base check on the
        /// request instead of full validation.
        /// </summary>
        public EmisyonResponse GetEmisyonAdim1Detay(Contract.Models.Request.EmisyonRequest request)
        {
            var response = new EmisyonResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var emisyonEntity = _emisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            // An unknown Uid gives NotFound with no Item.
            if (emisyonEntity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = EmisyonMapper.Map(emisyonEntity);
            response.Status = ResponseStatus.Success;

            return response;
        }
        /// <summary>
        /// Adds one source row to an emission and, on success, returns the full emission response
        /// rather than one built here.
        /// </summary>
        public EmisyonResponse AddEmisyonKaynakBilgisi(EmisyonKaynakBilgisiRequest request)
        {

            var response = new EmisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // The referenced source must exist; its data goes to the mapper together with the
            // request.
            var kaynakEntity = _kaynakRepository.SelectFirst(x => x.Uid == request.KaynakUid);
            if (kaynakEntity == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kaynak Bulunamadı > " + request.KaynakUid;
                return response;
            }
            //Emisyon Kaynak Entity Ekleme
            var entity = EmisyonKaynakBilgisiMapper.MapRequest(request, null, kaynakEntity);
            _emisyonKaynakBilgisiRepository.Insert(entity, request.Guncelleyen);

            response.Status = _emisyonKaynakBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            // A failed save returns InvalidDatabase right away without reloading the emission.
            if (!response.Status.IsSuccess) return response;

            // Builds a request for the emission by its Uid and updater so the reply reflects the
            // data after the insert, including the new source row.
            var tempEmisyonReq = GetEmisyonRequest(request.EmisyonUid, request.Guncelleyen);

            var tempEmisyonResponse = GetEmisyonResponse(tempEmisyonReq);

            return tempEmisyonResponse;
        }
    }
}
