/*
 * Creates, updates, reads and deletes Imisyon records and the rows that hang off them, reaching
 * each table through its own repository and converting between requests, entities and responses
 * with the mapper classes. Most public methods first validate their request and look up the
 * entities they need. They return a status such as InvalidRequest, NotFound or
 * InvalidRelatedEntity as soon as one is missing; otherwise they stage inserts, updates or deletes
 * and call SaveChanges on each repository they touched. In AddOrUptadeImisyon and
 * AddImisyonOlcumYeriParametresi each later save is combined with the status so far, so one failed
 * save leaves InvalidDatabase. Methods that change ImisyonOlcumYeri or ImisyonOlcumBilgisi rows
 * answer with the parent Imisyon, reloaded through the private GetImisyonResponse.
 * AddOrUptadeImisyon also reads one value straight from the LAB_YETERLIK schema with an
 * OracleCommand, outside the repositories.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Oracle.ManagedDataAccess.Client;
using Syvaza.Contract.Exceptions;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Repository;
using Syvaza.Data.Entity;
using Syvaza.Contract.Enumerations;

namespace Syvaza.Business
{
    /// <summary>
    /// Holds no state beyond the injected repositories and the connection string, so all per-call
    /// data lives in the request and in what the repositories return.
    /// </summary>
    public class ImisyonService : IImisyonService
    {
        /// <summary>
        /// One repository per table. The constructor only stores them; this class neither creates
        /// nor disposes them, so their lifetime is set by whoever constructs the service.
        /// </summary>
        private readonly ImisyonRepository _imisyonRepository;
        private readonly ImisyonOlcumYeriRepository _imisyonOlcumYeriRepository;
        private readonly ImisyonOlcumBilgisiRepository _imisyonOlcumBilgisiRepository;
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly LaboratuvarPersoneliRepository _laboratuvarPersoneliRepository;
        private readonly LaboratuvarCihaziRepository _laboratuvarCihaziRepository;
        private readonly EmisyonLaboratuvarPersoneliRepository _emisyonLaboratuvarPersoneliRepository;
        private readonly EmisyonLaboratuvarCihaziRepository _emisyonLaboratuvarCihaziRepository;
        private readonly MKPMRepository _mkpmRepository;
        private readonly ImisyonOlcumDegeriRepository _imisyonOlcumDegeriRepository;
        private readonly EmisyonKullanilanLaboratuvarCihaziRepository _emisyonKullanilanLaboratuvarCihaziRepository;
        private readonly EmisyonTarihRepository _emisyonTarihRepository;
        private readonly EmisyonBelgeParametresiRepository _emisyonBelgeParametresiRepository;
        private readonly LaboratuvarIsbirligiParametresiRepository _laboratuvarIsbirligiParametresiRepository;
        private readonly IsbirligiBelgeParametresiRepository _isbirligiBelgeParametresiRepository;
        private readonly ImisyonOlcumYeriParametresiRepository _imisyonOlcumYeriParametresiRepository;
        /// <summary>
        /// Read from the application configuration under the name SyvazaDbContext each time a
        /// service instance is created. If no such entry exists, the indexer yields null and
        /// construction fails before any method can run. Only the direct Oracle query in
        /// AddOrUptadeImisyon uses it.
        /// </summary>
        private readonly string _connectionString = ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString;

        /// <summary>
        /// The parameter order differs from the field order. Every argument is stored unchanged and
        /// none is checked for null, so a null repository only fails when a method first uses it.
        /// </summary>
        public ImisyonService(
            LaboratuvarRepository laboratuvarRepository
            , LaboratuvarPersoneliRepository laboratuvarPersoneliRepository
            , LaboratuvarCihaziRepository laboratuvarCihaziRepository
            , ImisyonRepository imisyonRepository
            , ImisyonOlcumBilgisiRepository imisyonOlcumBilgisiRepository
            , ImisyonOlcumYeriRepository imisyonOlcumYeriRepository
            , EmisyonLaboratuvarPersoneliRepository emisyonLaboratuvarPersoneliRepository
            , EmisyonLaboratuvarCihaziRepository emisyonLaboratuvarCihaziRepository
            , MKPMRepository mkpmRepository
            , ImisyonOlcumDegeriRepository imisyonOlcumDegeriRepository
            , EmisyonKullanilanLaboratuvarCihaziRepository emisyonKullanilanLaboratuvarCihaziRepository
            , EmisyonTarihRepository emisyonTarihRepository
            , EmisyonBelgeParametresiRepository emisyonBelgeParametresiRepository
            , LaboratuvarIsbirligiParametresiRepository laboratuvarIsbirligiParametresiRepository
            , IsbirligiBelgeParametresiRepository isbirligiBelgeParametresiRepository
            , ImisyonOlcumYeriParametresiRepository imisyonOlcumYeriParametresiRepository
        )
        {
            _laboratuvarRepository = laboratuvarRepository;
            _laboratuvarPersoneliRepository = laboratuvarPersoneliRepository;
            _laboratuvarCihaziRepository = laboratuvarCihaziRepository;
            _imisyonRepository = imisyonRepository;
            _imisyonOlcumBilgisiRepository = imisyonOlcumBilgisiRepository;
            _imisyonOlcumYeriRepository = imisyonOlcumYeriRepository;
            _emisyonLaboratuvarPersoneliRepository = emisyonLaboratuvarPersoneliRepository;
            _emisyonLaboratuvarCihaziRepository = emisyonLaboratuvarCihaziRepository;
            _mkpmRepository = mkpmRepository;
            _imisyonOlcumDegeriRepository = imisyonOlcumDegeriRepository;
            _emisyonKullanilanLaboratuvarCihaziRepository = emisyonKullanilanLaboratuvarCihaziRepository;
            _emisyonTarihRepository = emisyonTarihRepository;
            _emisyonBelgeParametresiRepository = emisyonBelgeParametresiRepository;
            _laboratuvarIsbirligiParametresiRepository = laboratuvarIsbirligiParametresiRepository;
            _isbirligiBelgeParametresiRepository = isbirligiBelgeParametresiRepository;
            _imisyonOlcumYeriParametresiRepository = imisyonOlcumYeriParametresiRepository;
        }

        /// <summary>
        /// Inserts a new Imisyon when no row has request.Uid and otherwise updates the found one.
        /// It then rewrites the document parameters, the date row, and the personnel and device
        /// links for that Imisyon. Status starts from the main save, and each later save is
        /// combined with it, so a response carries Success and an Item only when every save
        /// succeeded.
        /// </summary>
        public ImisyonResponse AddOrUptadeImisyon(ImisyonRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The laboratory must exist before anything is written; its row is handed to
            // ImisyonMapper.MapRequest on both the insert and the update path.
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                // InnerDescription carries the Uid that could not be found, so the caller can tell
                // which reference failed.
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            object ilAdi;
            // The using block closes the connection on every exit, including the early return
            // below. ExecuteScalar returns the first column of the first row, or null when no row
            // matches, and that null is what becomes InvalidRelatedEntity.
            using (OracleConnection conn = new OracleConnection(_connectionString))
            {
                // The id travels as the bind parameter :ilId instead of being joined into the SQL
                // text. The quoted identifiers keep the mixed-case table and column names exact
                // for Oracle.
                OracleCommand cmd = new OracleCommand("SELECT LAB_YETERLIK.\"Il\".\"Ad\" FROM LAB_YETERLIK.\"Il\" WHERE LAB_YETERLIK.\"Il\".\"Id\" = :ilId", conn);
                cmd.Parameters.Add(new OracleParameter("ilId", request.IlId));
                conn.Open();
                ilAdi = cmd.ExecuteScalar();
                if (ilAdi == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "il tanımlı değil";
                    return response;
                }
            }
            // 1 means a new Imisyon is being inserted and 2 that an existing one is updated. Later
            // blocks branch on this value to decide whether old parameters are deleted and whether
            // the date row is inserted or updated.
            var ilem = 1;
            var entity = _imisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                // The IlMudurlugu id and name are assigned after mapping, so these values win over
                // anything the mapper set. The name is the value read from the query above.
                entity = ImisyonMapper.MapRequest(request, null, laboratuvar);
                entity.IlMudurluguId = request.IlId;
                entity.IlMudurlugu = ilAdi.ToString();
                // KayitNumarasiOlustur reads entity.LaboratuvarId, so it must run after the mapper
                // call. It also runs before Insert, so the number is stored with the new row.
                KayitNumarasiOlustur(entity);
                _imisyonRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                // On update the mapper writes into the entity that was found, and
                // KayitNumarasiOlustur is not called, so the existing registration number is kept.
                ImisyonMapper.MapRequest(request, entity, laboratuvar);
                entity.IlMudurluguId = request.IlId;
                entity.IlMudurlugu = ilAdi.ToString();
                _imisyonRepository.Update(entity, request.Guncelleyen);
                ilem = 2;
            }

            // The main row is saved before any child row is built; the children below copy
            // entity.Id and entity.Uid.
            response.Status =
                _imisyonRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            //Belge Parametreleri
            var emisyonBelgeParamList = new List<EmisyonBelgeParametresiDto>();
            //güncelleme
            if (ilem == 2)
            {
                // On update every stored document parameter of this Imisyon is removed, so the
                // request's list replaces the stored set instead of extending it.
                _emisyonBelgeParametresiRepository.Delete(x => x.EmisyonUid == entity.Uid);
            }

            // Each item is validated and saved on its own. An unknown MKPMUid returns
            // InvalidRelatedEntity at that item, while parameters from earlier items in the list
            // have already been saved.
            foreach (var emisyonBelgeParamDto in request.EklenicekBelgeParametreleri)
            {
                // A missing laboratory here is not an error; the laboratory fields of the
                // parameter are simply left unset, as the null check below shows.
                var laboratuvarEmisyon = _laboratuvarRepository.SelectFirst(x => x.Uid == emisyonBelgeParamDto.LaboratuvarUid);

                //Metot tanım kontrolü
                var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == emisyonBelgeParamDto.MKPMUid);
                if (mkpm == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Metot Bulunamadı (liste için) > " + emisyonBelgeParamDto.MKPMUid;
                    return response;
                }
                //Akreditasyon parametresi ekleme
                var emisyonBelgeParamEntity = new EmisyonBelgeParametresi
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                    Aciklama = emisyonBelgeParamDto.Aciklama,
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
                    MetotAciklama = mkpm.MetotAciklama
                };
                // Only when the item's laboratory exists are its Id, Uid and name copied onto the
                // parameter row.
                if (laboratuvarEmisyon != null)
                {
                    //Laboratuvar referansları
                    emisyonBelgeParamEntity.LaboratuvarId = laboratuvarEmisyon.Id;
                    emisyonBelgeParamEntity.LaboratuvarUid = laboratuvarEmisyon.Uid;
                    emisyonBelgeParamEntity.Laboratuvar = laboratuvarEmisyon.Ad;
                }
                emisyonBelgeParamList.Add(new EmisyonBelgeParametresiDto
                {
                    Aciklama = emisyonBelgeParamDto.Aciklama,
                    EmisyonUid = entity.Uid,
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
                // Each parameter row holds a copy of the MKPM's Mevzuat, Kapsam, Parametre and
                // Metot values as they were at save time.
                _emisyonBelgeParametresiRepository.Insert(emisyonBelgeParamEntity, request.Guncelleyen);
                // Combining with the current IsSuccess keeps an earlier InvalidDatabase from being
                // reset by a later successful save. For example, if the main save failed and this
                // one succeeds, the status stays InvalidDatabase. With an empty list, the status
                // stays that of the main save.
                response.Status = _emisyonBelgeParametresiRepository.SaveChanges() && response.Status.IsSuccess
                    ? ResponseStatus.Success
                    : ResponseStatus.InvalidDatabase;
            }

            //Tarih
            if (ilem == 1)
            {
                // A new Imisyon gets one EmisyonTarih row with a fresh dashless Guid as its Uid.
                // The row carries the measurement start and end dates and the laboratory of the
                // entity just saved.
                var requestEmisyonTarih = new EmisyonTarihRequest
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                    EmisyonUid = entity.Uid,
                    OlcumBaslangicTarihi = entity.OlcumBaslangicTarihi,
                    OlcumBitisTarihi = entity.OlcumBitisTarihi,
                    LaboratuvarUid = entity.LaboratuvarUid
                };

                var entityEmisyonTarih = EmisyonTarihMapper.MapRequest(requestEmisyonTarih, null);

                _emisyonTarihRepository.Insert(entityEmisyonTarih, request.Guncelleyen);

                response.Status = _emisyonTarihRepository.SaveChanges() && response.Status.IsSuccess
                    ? ResponseStatus.Success
                    : ResponseStatus.InvalidDatabase;
            }

            if (ilem == 2)
            {
                // This request has no Uid of its own; it takes the Uid of the existing date row
                // found below, so the mapper overwrites that row instead of creating a second one.
                var requestEmisyonTarih = new EmisyonTarihRequest
                {
                    EmisyonUid = entity.Uid,
                    OlcumBaslangicTarihi = entity.OlcumBaslangicTarihi,
                    OlcumBitisTarihi = entity.OlcumBitisTarihi,
                    LaboratuvarUid = entity.LaboratuvarUid
                };

                // The insert path above creates this row for every new Imisyon, and the lookup is
                // by EmisyonUid.
                var entityTarih = _emisyonTarihRepository.SelectFirst(x => x.EmisyonUid == entity.Uid);
                requestEmisyonTarih.Uid = entityTarih.Uid;
                entityTarih = EmisyonTarihMapper.MapRequest(requestEmisyonTarih, entityTarih);
                _emisyonTarihRepository.Update(entityTarih, request.Guncelleyen);
                response.Status = _emisyonTarihRepository.SaveChanges() && response.Status.IsSuccess
                    ? ResponseStatus.Success
                    : ResponseStatus.InvalidDatabase;
            }

            //LaboratuvarPersonelleri
            if (request.LaboratuvarPersonelleri != null)
            {
                // A null list leaves the stored personnel links untouched, while an empty list
                // deletes them all and adds none.
                var laboratuvarPersonelleri = request.LaboratuvarPersonelleri;
                // The count only avoids issuing a delete when there is nothing to remove. The
                // delete itself matches on EmisyonUid, so every link to this Imisyon is replaced.
                var dataCount =
                    _emisyonLaboratuvarPersoneliRepository.SelectAll(x => x.EmisyonUid == entity.Uid)
                        .Count();
                //eskileri sil
                if (dataCount > 0)
                {
                    _emisyonLaboratuvarPersoneliRepository.Delete(x => x.EmisyonUid == entity.Uid);
                }

                foreach (var personelUid in laboratuvarPersonelleri)
                {
                    // Each Uid must name an existing LaboratuvarPersoneli. The first unknown one
                    // returns InvalidRelatedEntity before this method calls SaveChanges on the
                    // staged delete and inserts. A Uid listed twice produces two link rows.
                    var personel = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == personelUid);
                    if (personel == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı (liste için) > " + personelUid;
                        return response;
                    }

                    var requestEmisyonLaboratuvarPersonelleri = new EmisyonLaboratuvarPersoneliRequest
                    {
                        Guncelleyen = 1,
                        EmisyonUid = entity.Uid,
                        Tur = 2
                    };

                    // A fresh request object is built for every item, and the mapper combines it
                    // with the personnel row to create the link entity.
                    var entityLap = EmisyonLaboratuvarPersoneliMapper.MapRequest(requestEmisyonLaboratuvarPersonelleri, null, personel);
                    _emisyonLaboratuvarPersoneliRepository.Insert(entityLap, request.Guncelleyen);
                }
            }

            //Cihazlar
            if (request.LaboratuvarCihazlari != null)
            {
                // Devices follow the same replace-all rule as personnel: null keeps the stored
                // device links, and an empty list clears them.
                var laboratuvarCihazlari = request.LaboratuvarCihazlari;
                var dataCount =
                    _emisyonLaboratuvarCihaziRepository.SelectAll(x => x.EmisyonUid == entity.Uid).Count();
                //eskileri sil
                if (dataCount > 0)
                {
                    _emisyonLaboratuvarCihaziRepository.Delete(x => x.EmisyonUid == entity.Uid);
                }

                foreach (var cihazUid in laboratuvarCihazlari)
                {
                    // An unknown device Uid returns InvalidRelatedEntity. At that point neither
                    // link repository has been saved by this method, so the personnel changes are
                    // also still only staged.
                    var cihaz = _laboratuvarCihaziRepository.SelectFirst(x => x.Uid == cihazUid);
                    if (cihaz == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Cihazı Bulunamadı (liste için) > " + cihazUid;
                        return response;
                    }

                    var requestEmisyonLaboratuvarCihazi = new EmisyonLaboratuvarCihaziRequest
                    {
                        Guncelleyen = 1,
                        EmisyonUid = entity.Uid,
                        Tur = 2
                    };

                    var entityLapCihaz = EmisyonLaboratuvarCihaziMapper.MapRequest(requestEmisyonLaboratuvarCihazi, null,
                        cihaz);
                    _emisyonLaboratuvarCihaziRepository.Insert(entityLapCihaz, request.Guncelleyen);
                }
            }

            // Both link repositories are saved even when their list was null, and each result is
            // combined into the running status the same way as above.
            response.Status = _emisyonLaboratuvarPersoneliRepository.SaveChanges() && response.Status.IsSuccess
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;
            response.Status = _emisyonLaboratuvarCihaziRepository.SaveChanges() && response.Status.IsSuccess
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            // Item is filled only on full success; on any failure the caller gets the status
            // alone.
            if (response.Status.IsSuccess)
            {
                response.Item = ImisyonMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Looks up one Imisyon by Uid and maps it without its ImisyonOlcumYeri rows, unlike
        /// GetImisyon, which also loads those.
        /// </summary>
        public ImisyonResponse GetImisyonAdim1Detay(ImisyonRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _imisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = ImisyonMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Inserts one ImisyonOlcumYeri built entirely by the mapper from the request. On success
        /// it returns the parent Imisyon reloaded through request.ImisyonUid, with all its places,
        /// instead of the inserted row.
        /// </summary>
        public ImisyonResponse AddImisyonOlcumYeri(ImisyonOlcumYeriRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = ImisyonOlcumYeriMapper.MapRequest(request, null);
            _imisyonOlcumYeriRepository.Insert(entity, request.Guncelleyen);
            response.Status = _imisyonOlcumYeriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                var requestGet = GetImisyonRequest(request.ImisyonUid, request.Guncelleyen);
                var responseGet = GetImisyonResponse(requestGet);
                return responseGet;
            }
            return response;
        }

        /// <summary>
        /// Deletes the ImisyonOlcumYeri with request.Uid and returns the parent Imisyon reloaded.
        /// The value returned is the reload's response, so its Status comes from the reload.
        /// </summary>
        public ImisyonResponse DeleteImisyonOlcumYeri(ImisyonOlcumYeriRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _imisyonOlcumYeriRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _imisyonOlcumYeriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            return GetImisyonResponse(GetImisyonRequest(request.ImisyonUid, request.Guncelleyen));
        }

        /// <summary>
        /// Lists every ImisyonOlcumYeri of one Imisyon, newest Id first. An Imisyon with none still
        /// yields Success, with no items added.
        /// </summary>
        public ImisyonOlcumYeriResponse GetImisyonOlcumYeri(ImisyonOlcumYeriRequest request)
        {
            var response = new ImisyonOlcumYeriResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _imisyonOlcumYeriRepository.SelectAll(x =>x.ImisyonUid == request.ImisyonUid).OrderByDescending(x => x.Id);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in entities)
            {
                response.Items.Add(ImisyonOlcumYeriMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns a single ImisyonOlcumYeri looked up by its own Uid, mapped with the same mapper
        /// the list above uses.
        /// </summary>
        public ImisyonOlcumYeriResponse GetImisyonKoordinatBilgisi(ImisyonOlcumYeriRequest request)
        {
            var response = new ImisyonOlcumYeriResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _imisyonOlcumYeriRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = ImisyonOlcumYeriMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Inserts an ImisyonOlcumBilgisi under an existing ImisyonOlcumYeri, links the given
        /// laboratory devices to it, and on success answers with the parent Imisyon reloaded. The
        /// measurement info is saved first and the method returns on failure, so no device links
        /// are attempted for a row that was not saved.
        /// </summary>
        public ImisyonResponse AddImisyonOlcumBilgisi(ImisyonOlcumBilgisiRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var imisyonOlcumYeri = _imisyonOlcumYeriRepository.SelectFirst(x => x.Uid == request.OlcumYeriUid);

            if (imisyonOlcumYeri == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Ölçüm Yeri Bulunamadı > " + request.OlcumYeriUid;
                return response;
            }

            var entity = ImisyonOlcumBilgisiMapper.MapRequest(request, null, imisyonOlcumYeri);
            _imisyonOlcumBilgisiRepository.Insert(entity, request.Guncelleyen);
            response.Status = _imisyonOlcumBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess) return response;

            //Cihaz Eşleme
            if (request.LaboratuvarCihazlari != null)
            {
                var laboratuvarCihazlari = request.LaboratuvarCihazlari;

                foreach (var cihazUid in laboratuvarCihazlari)
                {
                    var cihaz = _laboratuvarCihaziRepository.SelectFirst(x => x.Uid == cihazUid);
                    // An unknown device returns InvalidRelatedEntity while the measurement info
                    // itself stays saved.
                    if (cihaz == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Cihazı Bulunamadı (liste için) > " + cihazUid;
                        return response;
                    }

                    // The link is keyed on the device Uid and entity.Uid, which is the Uid of the
                    // ImisyonOlcumBilgisi just inserted, stored in the link's EmisyonUid. A
                    // matching link is remapped and updated; otherwise a new one is inserted.
                    var cihazEslesmeEntity = _emisyonKullanilanLaboratuvarCihaziRepository
                        .SelectFirst(x => x.LaboratuvarCihaziUid == cihazUid && x.EmisyonUid == entity.Uid);

                    var requestCihazEsleme = new EmisyonKullanilanLaboratuvarCihaziRequest
                    {
                        Guncelleyen = 1,
                        EmisyonUid = entity.Uid,
                    };

                    if (cihazEslesmeEntity != null)
                    {
                        cihazEslesmeEntity = EmisyonKullanilanLaboratuvarCihaziMapper.MapRequest(requestCihazEsleme,
                            cihazEslesmeEntity, cihaz);
                        _emisyonKullanilanLaboratuvarCihaziRepository.Update(cihazEslesmeEntity, request.Guncelleyen);
                    }
                    else
                    {
                        cihazEslesmeEntity = EmisyonKullanilanLaboratuvarCihaziMapper.MapRequest(requestCihazEsleme, null,
                            cihaz);
                        _emisyonKullanilanLaboratuvarCihaziRepository.Insert(cihazEslesmeEntity, request.Guncelleyen);
                    }
                }
            }

            // This save runs even when no device list was sent, and its result replaces the
            // earlier Success. Only on success is the parent reloaded through request.ImisyonUid.
            response.Status = _emisyonKullanilanLaboratuvarCihaziRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                var requestGet = GetImisyonRequest(request.ImisyonUid, request.Guncelleyen);
                var responseGet = GetImisyonResponse(requestGet);
                return responseGet;
            }

            return response;
        }

        /// <summary>
        /// Deletes one ImisyonOlcumBilgisi by Uid and, if that save succeeds, returns the parent
        /// reloaded. Device links created for it in AddImisyonOlcumBilgisi are not deleted here.
        /// </summary>
        public ImisyonResponse DeleteImisyonOlcumBilgisi(ImisyonOlcumBilgisiRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _imisyonOlcumBilgisiRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _imisyonOlcumBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess) return response;

            return GetImisyonResponse(GetImisyonRequest(request.ImisyonUid, request.Guncelleyen));
        }

        /// <summary>
        /// Adds one ImisyonOlcumDegeri for an ImisyonOlcumYeri and returns just that row, not the
        /// parent. A missing place or MKPM gives NotFound here, whereas AddImisyonOlcumBilgisi
        /// reports a missing place as InvalidRelatedEntity.
        /// </summary>
        public ImisyonOlcumDegeriResponse AddImisyonOlcumDegeri(ImisyonOlcumDegeriRequest request)
        {
            var response = new ImisyonOlcumDegeriResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var imisyonOlcumYeri = _imisyonOlcumYeriRepository.SelectFirst(x => x.Uid == request.OlcumYeriUid);

            if (imisyonOlcumYeri == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Ölçüm Yeri Bulunamadı > " + request.OlcumYeriUid;
                return response;
            }
            // The MKPM is matched on its MetotUid against request.ParametreUid. When several MKPM
            // rows share that MetotUid, the first one returned is used.
            var mkpm = _mkpmRepository.SelectFirst(x => x.MetotUid == request.ParametreUid);
            if (mkpm == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "mkpm Bulunamadı > " + request.ParametreUid;
                return response;
            }

            var entity = ImisyonOlcumDegeriMapper.MapRequest(request, null, imisyonOlcumYeri, mkpm);
            _imisyonOlcumDegeriRepository.Insert(entity, request.Guncelleyen);
            response.Status = _imisyonOlcumDegeriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = ImisyonOlcumDegeriMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Deletes one Imisyon and the children keyed on its Uid: device and personnel links,
        /// ImisyonOlcumBilgisi rows and ImisyonOlcumYeri rows, then the Imisyon itself. Children
        /// are staged and saved before the parent. Document parameters, the date row,
        /// ImisyonOlcumDegeri and ImisyonOlcumYeriParametresi rows are not deleted by this method.
        /// </summary>
        public ImisyonResponse BasvuruSil(ImisyonRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _imisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            //çocukları sil
            _emisyonLaboratuvarCihaziRepository.Delete(x => x.EmisyonUid == request.Uid);
            _emisyonLaboratuvarPersoneliRepository.Delete(x => x.EmisyonUid == request.Uid);
            _imisyonOlcumBilgisiRepository.Delete(x => x.ImisyonUid == request.Uid);
            _imisyonOlcumYeriRepository.Delete(x => x.ImisyonUid == request.Uid);
            _imisyonRepository.Delete(x => x.Uid == request.Uid);


            // The return values of the child saves are discarded. The outcome depends on the
            // Imisyon save alone, and a failure there is raised as DeleteBasvuruException instead
            // of being reported in Status.
            _emisyonLaboratuvarCihaziRepository.SaveChanges();
            _emisyonLaboratuvarPersoneliRepository.SaveChanges();
            _imisyonOlcumBilgisiRepository.SaveChanges();
            _imisyonOlcumYeriRepository.SaveChanges();
            if (_imisyonRepository.SaveChanges())
            {
                response.Status = ResponseStatus.Success;
            }
            else
            {
                throw new DeleteBasvuruException(request.Uid);
            }
            return response;
        }

        /// <summary>
        /// Returns the days from now until the measurement start, rounded by Convert.ToInt32 to the
        /// nearest whole number with ties going to even, or 0 when the Uid is unknown. For example,
        /// 2.4 days ahead gives 2, 2.5 gives 2, 2.6 gives 3, and a start 1.2 days in the past gives
        /// -1. Both an unknown Uid and a start within half a day of now give 0. The request is not
        /// validated.
        /// </summary>
        public int ImisyonSilmeKontrol(ImisyonRequest request)
        {
            var entity = _imisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                return 0;
            }

            var nofGun = Convert.ToInt32((entity.OlcumBaslangicTarihi - DateTime.Now).TotalDays);
            return nofGun;
        }

        /// <summary>
        /// Full read of one Imisyon with its ImisyonOlcumYeri rows, through the same private reload
        /// the write methods use.
        /// </summary>
        public ImisyonResponse GetImisyon(ImisyonRequest request)
        {
            return GetImisyonResponse(request);
        }

        //Liste getirme
        public ImisyonResponse GetImisyonlar(ImisyonRequest request)
        {
            var response = new ImisyonResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            if (string.IsNullOrEmpty(request.LaboratuvarUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _imisyonRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid).OrderByDescending(x => x.Id);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(ImisyonMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        //Sayfalamalı
        public Task<PagedList<Imisyon>> GetImisyonlarFiltreli(ImisyonRequest request, int pageNumber, string iParametre, int iOlcumNedeni, int iIl, int iImisyonStatusu, string iBaslangicTarihi, string iBitisTarihi)
        {
            // Page numbers below 1 are raised to 1 before any use, including in the empty page
            // returned for an invalid request.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }

            var response = new ImisyonResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<Imisyon>(pageNumber, 100, 0, new List<Imisyon>()));
            }

            // A request.Uid that passes IsUid narrows the query to that one Imisyon; otherwise
            // every row is the starting set. The filters below are composed onto the query and
            // only run at ToList.
            IQueryable<Imisyon> entities = StringHelper.IsUid(request.Uid) ? _imisyonRepository.SelectAll(x => x.Uid == request.Uid).OrderByDescending(x => x.Id) : _imisyonRepository.SelectAll().OrderByDescending(x => x.Id);

            if (request.TesisId != 0)
            {
                entities = entities.Where(x => x.TesisId == request.TesisId);
            }

            if (request.IlId != 0)
            {
                // request.IlId and iIl filter the same IlMudurluguId column, so when both are
                // non-zero and differ, nothing matches.
                entities = entities.Where(x => x.IlMudurluguId == request.IlId);
            }

            if (!string.IsNullOrEmpty(iParametre))
            {
                // The EmisyonUid values of document parameters with this ParametreUid are loaded
                // into a list first, and the Imisyon query is then limited to those Uids. An
                // Imisyon with that parameter listed twice still appears once.
                var emisyonBelgeParametreleriEnties = _emisyonBelgeParametresiRepository.SelectAll(x => x.ParametreUid == iParametre).Select(x => x.EmisyonUid).ToList();
                entities = entities.Where(x => emisyonBelgeParametreleriEnties.Contains(x.Uid));
            }

            if (iOlcumNedeni != 0)
            {
                entities = entities.Where(s => s.OlcumNedeniId == iOlcumNedeni);
            }

            if (iIl != 0)
            {
                entities = entities.Where(s => s.IlMudurluguId == iIl);
            }

            if (iImisyonStatusu != 0)
            {
                entities = entities.Where(s => s.EmisyonStatusuId == iImisyonStatusu);
            }

            // The strings are parsed with the current culture, cut to their date, and given a
            // time: 00:00:00 for the start bound and 23:59:59 for the end bound, so whole days are
            // included. With both bounds set, a row must start on or after the start day and end
            // on or before the end day; with one set, only that bound applies. A string that does
            // not parse throws FormatException.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");

                entities = entities.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi && s.OlcumBitisTarihi <= bitisTarihi);
            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi))
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                entities = entities.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi);
            }
            else if (!string.IsNullOrEmpty(iBitisTarihi))
            {
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                entities = entities.Where(s => s.OlcumBitisTarihi <= bitisTarihi);
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            // ToList runs the composed query once; counting and paging below work on this list in
            // memory.
            var entityList = entities.ToList();
            if (entityList == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            //sayfalama
            var total = entityList.Count();
            // For example, 250 matches give 3 pages. Page 2 skips 100 and takes rows 101 to 200 by
            // descending Id, while page 5 is past the end and falls back to page 1. With no
            // matches totalPages is 0, so any page number resets to 1 and the page is empty.
            var totalPages = (int)Math.Ceiling(total / (double)100);
            if (pageNumber > totalPages)
            {
                pageNumber = 1;
            }

            // Sorting again by descending Id fixes the order of the in-memory list before slicing.
            // Only this slice is returned, while total stays the full count of matches.
            entityList = entityList.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            return Task.FromResult(new PagedList<Imisyon>(pageNumber, 100, total, entityList));
        }

        /// <summary>
        /// Applies the same filters as GetImisyonlarFiltreli without paging: every matching row is
        /// mapped with ImisyonMapper.ExportMap, so the response grows with the number of matches.
        /// An invalid request returns the InvalidRequest status instead of an empty list.
        /// </summary>
        public ImisyonExportResponse GetImisyonlarFiltreliExcel(ImisyonRequest request, string iParametre, int iOlcumNedeni, int iIl, int iImisyonStatusu, string iBaslangicTarihi, string iBitisTarihi)
        {
            var response = new ImisyonExportResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            IQueryable<Imisyon> entities = StringHelper.IsUid(request.Uid) ? _imisyonRepository.SelectAll(x => x.Uid == request.Uid).OrderByDescending(x => x.Id) : _imisyonRepository.SelectAll().OrderByDescending(x => x.Id);

            if (request.TesisId != 0)
            {
                entities = entities.Where(x => x.TesisId == request.TesisId);
            }

            if (request.IlId != 0)
            {
                entities = entities.Where(x => x.IlMudurluguId == request.IlId);
            }

            if (!string.IsNullOrEmpty(iParametre))
            {
                var emisyonBelgeParametreleriEnties = _emisyonBelgeParametresiRepository.SelectAll(x => x.ParametreUid == iParametre).Select(x => x.EmisyonUid).ToList();
                entities = entities.Where(x => emisyonBelgeParametreleriEnties.Contains(x.Uid));
            }

            if (iOlcumNedeni != 0)
            {
                entities = entities.Where(s => s.OlcumNedeniId == iOlcumNedeni);
            }

            if (iIl != 0)
            {
                entities = entities.Where(s => s.IlMudurluguId == iIl);
            }

            if (iImisyonStatusu != 0)
            {
                entities = entities.Where(s => s.EmisyonStatusuId == iImisyonStatusu);
            }

            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");

                entities = entities.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi && s.OlcumBitisTarihi <= bitisTarihi);
            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi))
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                entities = entities.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi);
            }
            else if (!string.IsNullOrEmpty(iBitisTarihi))
            {
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                entities = entities.Where(s => s.OlcumBitisTarihi <= bitisTarihi);
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            // The query runs when it is enumerated here. With no filter set, every Imisyon ends up
            // in the export.
            foreach (var entity in entities)
            {
                response.Items.Add(ImisyonMapper.ExportMap(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Reads one Imisyon and returns it mapped. The method changes nothing, and for the same
        /// request it returns the same result as GetImisyonAdim1Detay.
        /// </summary>
        public ImisyonResponse IptalBasvurusuIlMudurlugu(ImisyonRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _imisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = ImisyonMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Counts the Imisyon rows of one Tesis, or all rows when TesisId is 0, and returns the
        /// number as the single BildirimDto in Items.
        /// </summary>
        public BildirimResponse getOlcumAdet(ImisyonRequest request)
        {
            var response = new BildirimResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var total = request.TesisId != 0 ? _imisyonRepository.SelectAll(x => x.TesisId == request.TesisId).Count() : _imisyonRepository.SelectAll().Count();
            response.Items.Add(new BildirimDto { Adet = total });
            response.Status = ResponseStatus.Success;
            return response;
        }

        //cihaz gün çakışması kontrolü
        public EmisyonLaboratuvarCihaziResponse ImisyonOlcumBilgisiCihazGun(EmisyonGunKontrolRequest request)
        {
            var response = new EmisyonLaboratuvarCihaziResponse();

            // Two periods overlap when each starts no later than the other ends, so touching ends
            // count. For example, a request for days 10 to 12 overlaps a record from 12 to 15 but
            // not one from 13 to 15.
            var entityTarih = _imisyonOlcumBilgisiRepository.SelectAll(x =>
                (x.OlcumBitisTarihi >= request.OlcumBaslangicTarihi
                 && x.OlcumBaslangicTarihi <= request.OlcumBitisTarihi)
            );
            if (entityTarih == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // One link lookup is made per overlapping ImisyonOlcumBilgisi, stopping at the first
            // hit. Which hit comes first follows the repository's enumeration order, which is not
            // sorted here.
            foreach (var imisyonOlcumBilgisi in entityTarih)
            {
                var entity = _emisyonLaboratuvarCihaziRepository.SelectFirst(x => x.EmisyonUid == imisyonOlcumBilgisi.ImisyonUid && x.LaboratuvarCihaziUid == request.LaboratuvarCihaziUid);
                if (entity == null)
                {
                    continue;
                }
                response.Item = EmisyonLaboratuvarCihaziMapper.Map(entity);
                response.Status = ResponseStatus.Success;
                return response;
            }
            response.Status = ResponseStatus.NotFound;
            return response;
        }

        /// <summary>
        /// Adds an MKPM to one ImisyonOlcumYeri of an Imisyon and creates a matching
        /// ImisyonOlcumDegeri from the same request; the Imisyon, the place and the MKPM must all
        /// exist. The lookup on ImisyonUid, OlcumYeriUid and MKPMUid keeps that combination single.
        /// A repeat returns Success with no Item and adds nothing.
        /// </summary>
        public ImisyonOlcumYeriParametresiResponse AddImisyonOlcumYeriParametresi(ImisyonOlcumYeriParametresiRequest request)
        {
            var response = new ImisyonOlcumYeriParametresiResponse();

            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var imisyon = _imisyonRepository.SelectFirst(x => x.Uid == request.ImisyonUid);
            if (imisyon == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Imisyon Bilgisi Bulunamadı > " + request.ImisyonUid;
                return response;
            }

            var imisyonOlcumYeri = _imisyonOlcumYeriRepository.SelectFirst(x => x.Uid == request.OlcumYeriUid);
            if (imisyonOlcumYeri == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "imisyon Ölçüm yeri Bilgisi Bulunamadı > " + request.OlcumYeriUid;
                return response;
            }
            var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == request.MKPMUid);
            if (mkpm == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "MKPM Bilgisi Bulunamadı > " + request.MKPMUid;
                return response;
            }

            var entityCheck = _imisyonOlcumYeriParametresiRepository.SelectFirst(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid && x.MKPMUid == request.MKPMUid);
            if (entityCheck != null)
            {
                response.Status = ResponseStatus.Success;
                return response;
            }

            var entity = ImisyonOlcumYeriParametresiMapper.MapRequest(request, null, imisyonOlcumYeri, mkpm);

            var imisyonOlcumDeger = ImisyonOlcumDegeriMapper.MapRequestOlcumYeriParametresi(request, null, imisyonOlcumYeri, mkpm);

            // Both rows are staged, then the parameter is saved first and the value second. The
            // second status includes the first, so either failure gives InvalidDatabase, and a
            // failed parameter save does not stop the value save.
            _imisyonOlcumDegeriRepository.Insert(imisyonOlcumDeger, request.Guncelleyen);
            _imisyonOlcumYeriParametresiRepository.Insert(entity, request.Guncelleyen);
            response.Status = _imisyonOlcumYeriParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            response.Status = _imisyonOlcumDegeriRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
                return response;

            if (response.Status.IsSuccess)
            {
                response.Item = ImisyonOlcumYeriParametresiMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Removes one MKPM from a place by deleting both the ImisyonOlcumYeriParametresi and the
        /// ImisyonOlcumDegeri rows that match the three Uids, the same pair
        /// AddImisyonOlcumYeriParametresi creates. The lookup first turns a missing parameter into
        /// NotFound.
        /// </summary>
        public ImisyonOlcumYeriParametresiResponse DeleteImisyonOlcumYeriParametresi(ImisyonOlcumYeriParametresiRequest request)
        {
            var response = new ImisyonOlcumYeriParametresiResponse();
            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _imisyonOlcumYeriParametresiRepository.SelectFirst(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid && x.MKPMUid == request.MKPMUid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            _imisyonOlcumYeriParametresiRepository.Delete(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid && x.MKPMUid == request.MKPMUid);
            _imisyonOlcumDegeriRepository.Delete(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid && x.MKPMUid == request.MKPMUid);
            // The && short-circuits, so the values repository is saved only when the parameter
            // save succeeded. Any failure throws DeleteBasvuruException with the ImisyonUid
            // instead of returning a status.
            if (_imisyonOlcumYeriParametresiRepository.SaveChanges() && _imisyonOlcumDegeriRepository.SaveChanges())
            {
                response.Status = ResponseStatus.Success;
            }
            else
            {
                throw new DeleteBasvuruException(request.ImisyonUid);
            }
            return response;
        }

        /// <summary>
        /// Clears every MKPM of one place by deleting all parameter and value rows for the
        /// ImisyonUid and OlcumYeriUid pair. It returns NotFound when the place has no parameter
        /// rows, even if value rows exist. Saving and throwing follow the same rules as the single
        /// delete above.
        /// </summary>
        public ImisyonOlcumYeriParametresiResponse DeleteAllImisyonOlcumYeriParametresi(ImisyonOlcumYeriParametresiRequest request)
        {
            var response = new ImisyonOlcumYeriParametresiResponse();
            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _imisyonOlcumYeriParametresiRepository.SelectFirst(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            _imisyonOlcumYeriParametresiRepository.Delete(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid);
            _imisyonOlcumDegeriRepository.Delete(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid);

            if (_imisyonOlcumYeriParametresiRepository.SaveChanges() && _imisyonOlcumDegeriRepository.SaveChanges())
            {
                response.Status = ResponseStatus.Success;
            }
            else
            {
                throw new DeleteBasvuruException(request.ImisyonUid);
            }
            return response;
        }

        /// <summary>
        /// Lists the parameters of one place without ordering. GetOlcumYeriMKPM returns the same
        /// rows newest Id first and validates only ImisyonUid.
        /// </summary>
        public ImisyonOlcumYeriParametresiResponse GetImisyonOlcumYeriParametresi(ImisyonOlcumYeriParametresiRequest request)
        {
            var response = new ImisyonOlcumYeriParametresiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _imisyonOlcumYeriParametresiRepository.SelectAll(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in entities)
            {
                response.Items.Add(ImisyonOlcumYeriParametresiMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists the values of one place, ordered by MKPMUid. Only ImisyonUid is checked as a Uid,
        /// so an empty or unknown OlcumYeriUid gives Success with no items.
        /// </summary>
        public ImisyonOlcumDegeriResponse GetOlcumDegeriMKPM(ImisyonOlcumDegeriRequest request)
        {
            var response = new ImisyonOlcumDegeriResponse();
            if (StringHelper.IsNotUid(request.ImisyonUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _imisyonOlcumDegeriRepository.SelectAll(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid).OrderBy(x => x.MKPMUid);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in entities)
            {
                response.Items.Add(ImisyonOlcumDegeriMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Updates one value found by its Uid, place and Imisyon together, so a Uid paired with the
        /// wrong place or Imisyon gives NotFound. MapUpdateRequest writes into the found entity,
        /// and which fields it copies is up to the mapper.
        /// </summary>
        public ImisyonOlcumDegeriResponse UpdateImisyonOlcumDegeri(ImisyonOlcumDegeriRequest request)
        {
            var response = new ImisyonOlcumDegeriResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _imisyonOlcumDegeriRepository.SelectFirst(x => x.Uid == request.Uid && x.OlcumYeriUid == request.OlcumYeriUid && x.ImisyonUid == request.ImisyonUid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            ImisyonOlcumDegeriMapper.MapUpdateRequest(request, entity);

            _imisyonOlcumDegeriRepository.Update(entity, request.Guncelleyen);
            response.Status = _imisyonOlcumDegeriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = ImisyonOlcumDegeriMapper.Map(entity);
            }
            return response;
        }

        public ImisyonOlcumYeriParametresiResponse GetOlcumYeriMKPM(ImisyonOlcumYeriParametresiRequest request)
        {
            var response = new ImisyonOlcumYeriParametresiResponse();
            if (StringHelper.IsNotUid(request.ImisyonUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _imisyonOlcumYeriParametresiRepository.SelectAll(x => x.ImisyonUid == request.ImisyonUid && x.OlcumYeriUid == request.OlcumYeriUid).OrderByDescending(x => x.Id);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in entities)
            {
                response.Items.Add(ImisyonOlcumYeriParametresiMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Sets EmisyonStatusuId together with the display name taken from the EmisyonStatusu
        /// enumeration for that value, so the stored name and id stay in step. How an id outside
        /// the enumeration behaves depends on Enumeration.FromValue.
        /// </summary>
        public ImisyonResponse UpdateImisyonStatusu(ImisyonRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _imisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            entity.EmisyonStatusuId = request.EmisyonStatusuId;
            entity.EmisyonStatusu = Enumeration.FromValue<EmisyonStatusu>(request.EmisyonStatusuId).DisplayName;

            _imisyonRepository.Update(entity, request.Guncelleyen);
            response.Status = _imisyonRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = ImisyonMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Builds the minimal request used to reload a parent Imisyon after a child changes. Only
        /// Uid and Guncelleyen are set; if IsNotValid rejects a request that carries only these,
        /// the reload returns InvalidRequest.
        /// </summary>
        private static ImisyonRequest GetImisyonRequest(string imisyonUid, int guncelleyen)
        {
            return new ImisyonRequest
            {
                Uid = imisyonUid,
                Guncelleyen = guncelleyen
            };
        }

        /// <summary>
        /// The number is the text I-, the day as yyyyMMdd, the laboratory Id and a dash, followed
        /// by one more than the count of numbers already starting with that prefix. For example,
        /// laboratory 7 with three numbers already issued under today's prefix gets suffix 4. The
        /// trailing dash keeps laboratory 7 apart from laboratory 70, and counting restarts each
        /// day.
        /// </summary>
        private void KayitNumarasiOlustur(Imisyon entity)
        {
            var onEk = $"I-{DateTime.Today:yyyyMMdd}-{entity.LaboratuvarId}-";
            entity.KayitNumarasi = onEk + (_imisyonRepository.Count(x => x.KayitNumarasi.StartsWith(onEk)) + 1);
        }

        /// <summary>
        /// Loads one Imisyon with its ImisyonOlcumYeri rows, newest Id first, in Item.OlcumYerleri.
        /// GetImisyon and the write methods use it to answer with the current state of the parent.
        /// ImisyonOlcumBilgisi and value rows are not loaded here.
        /// </summary>
        private ImisyonResponse GetImisyonResponse(ImisyonRequest request)
        {
            var response = new ImisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _imisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            var item = ImisyonMapper.Map(entity);

            // Add is called on item.OlcumYerleri, so ImisyonMapper.Map must return that list
            // non-null.
            var entities = _imisyonOlcumYeriRepository.SelectAll(x => x.ImisyonUid == entity.Uid).OrderByDescending(x => x.Id);
            if (entities != null)
            {
                foreach (var imisyonOlcumYeri in entities)
                {
                    item.OlcumYerleri.Add(ImisyonOlcumYeriMapper.Map(imisyonOlcumYeri));
                }
            }
            response.Item = item;

            response.Status = ResponseStatus.Success;
            return response;
        }
    }
}
