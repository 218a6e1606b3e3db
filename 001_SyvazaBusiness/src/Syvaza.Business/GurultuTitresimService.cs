/*
 * Creates, updates, queries and deletes GurultuTitresim records and the rows that hang off them
 * (source info, measurement info, measurement values, measurement-place parameters, lab personnel
 * and device links, date rows and document parameter rows), each through its own injected
 * repository. Writes are staged through a repository and then confirmed with that repository's own
 * SaveChanges. Multi-step writes usually fold each result into the response status with "save &&
 * status.IsSuccess", so the first failed save leaves InvalidDatabase for the rest of the call.
 * Most add and delete operations on child rows reload the parent through
 * GetGurultuTitresimResponse and return that instead. The two filtered queries share one set of
 * optional filters, where 0 or an empty string means no filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Exceptions;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Repository;
using System.Threading.Tasks;
using Oracle.ManagedDataAccess.Client;
using System.Configuration;
using Syvaza.Data.Entity;

namespace Syvaza.Business
{
    /// <summary>
    /// Most public operations report their outcome through the Status of a response object. The
    /// exceptions are GetGurultuTitresimlerFiltreli, which returns a paged list,
    /// GurultuSilmeKontrol, which returns a day count, and the delete operations, which throw
    /// DeleteBasvuruException when a save returns false.
    /// </summary>
    public class GurultuTitresimService : IGurultuTitresimService
    {
        /// <summary>
        /// The repositories are stored for the lifetime of the service. The code calls SaveChanges
        /// on each one separately and checks each result, so a step's success is judged per
        /// repository and not for the operation as a whole.
        /// </summary>
        private readonly GurultuTitresimRepository _gurultuTitresimRepository;
        private readonly GurultuTitresimKaynakBilgisiRepository _gurultuTitresimKaynakBilgisiRepository;
        private readonly GurultuTitresimOlcumBilgisiRepository _gurultuTitresimOlcumBilgisiRepository;
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly LaboratuvarCihaziRepository _laboratuvarCihaziRepository;
        private readonly LaboratuvarPersoneliRepository _laboratuvarPersoneliRepository;
        private readonly ParametreRepository _parametreRepository;
        private readonly EmisyonLaboratuvarPersoneliRepository _emisyonLaboratuvarPersoneliRepository;
        private readonly EmisyonLaboratuvarCihaziRepository _emisyonLaboratuvarCihaziRepository;
        private readonly EmisyonTarihRepository _emisyonTarihRepository;
        private readonly MKPMRepository _mkpmRepository;
        private readonly GurultuTitresimOlcumDegeriRepository _gurultuTitresimOlcumDegeriRepository;
        private readonly LaboratuvarIsbirligiParametresiRepository _laboratuvarIsbirligiParametresiRepository;
        private readonly IsbirligiBelgeParametresiRepository _isbirligiBelgeParametresiRepository;
        private readonly EmisyonBelgeParametresiRepository _emisyonBelgeParametresiRepository;
        private readonly GurultuOlcumYeriParametresiRepository _gurultuOlcumYeriParametresiRepository;

        /// <summary>
        /// Read from the SyvazaDbContext configuration entry when the instance is built, and used
        /// only by the raw Oracle query in AddOrUpdateGurultuTitresim. If the entry is absent, the
        /// ConnectionStrings indexer returns null and construction ends in a
        /// NullReferenceException.
        /// </summary>
        private readonly string _connectionString = ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString;

        /// <summary>
        /// Only stores the injected repositories and checks none of them, so a missing dependency
        /// shows up only when a method that uses it runs.
        /// </summary>
        public GurultuTitresimService(GurultuTitresimRepository gurultuTitresimRepository, GurultuTitresimKaynakBilgisiRepository gurultuTitresimKaynakBilgisiRepository, GurultuTitresimOlcumBilgisiRepository gurultuTitresimOlcumBilgisiRepository, LaboratuvarRepository laboratuvarRepository, LaboratuvarCihaziRepository laboratuvarCihaziRepository, LaboratuvarPersoneliRepository laboratuvarPersoneliRepository, ParametreRepository parametreRepository, EmisyonLaboratuvarPersoneliRepository emisyonLaboratuvarPersoneliRepository, EmisyonLaboratuvarCihaziRepository emisyonLaboratuvarCihaziRepository, EmisyonTarihRepository emisyonTarihRepository, MKPMRepository mkpmRepository, GurultuTitresimOlcumDegeriRepository gurultuTitresimOlcumDegeriRepository, LaboratuvarIsbirligiParametresiRepository laboratuvarIsbirligiParametresiRepository, IsbirligiBelgeParametresiRepository isbirligiBelgeParametresiRepository, EmisyonBelgeParametresiRepository emisyonBelgeParametresiRepository, GurultuOlcumYeriParametresiRepository gurultuOlcumYeriParametresiRepository)
        {
            _gurultuTitresimRepository = gurultuTitresimRepository;
            _gurultuTitresimKaynakBilgisiRepository = gurultuTitresimKaynakBilgisiRepository;
            _gurultuTitresimOlcumBilgisiRepository = gurultuTitresimOlcumBilgisiRepository;
            _laboratuvarRepository = laboratuvarRepository;
            _laboratuvarCihaziRepository = laboratuvarCihaziRepository;
            _laboratuvarPersoneliRepository = laboratuvarPersoneliRepository;
            _parametreRepository = parametreRepository;
            _emisyonLaboratuvarPersoneliRepository = emisyonLaboratuvarPersoneliRepository;
            _emisyonLaboratuvarCihaziRepository = emisyonLaboratuvarCihaziRepository;
            _emisyonTarihRepository = emisyonTarihRepository;
            _mkpmRepository = mkpmRepository;
            _gurultuTitresimOlcumDegeriRepository = gurultuTitresimOlcumDegeriRepository;
            _laboratuvarIsbirligiParametresiRepository = laboratuvarIsbirligiParametresiRepository;
            _isbirligiBelgeParametresiRepository = isbirligiBelgeParametresiRepository;
            _emisyonBelgeParametresiRepository = emisyonBelgeParametresiRepository;
            _gurultuOlcumYeriParametresiRepository = gurultuOlcumYeriParametresiRepository;
        }

        /// <summary>
        /// Inserts a new record, or updates the one whose Uid matches request.Uid, and then writes
        /// its child rows in this order: cooperation and document parameter rows for each requested
        /// MKPM, one date row, personnel links, then device links. Any lookup failure after the
        /// main save returns straight away, so rows already saved stay in place and the response
        /// carries the failing status with no Item.
        /// </summary>
        public GurultuTitresimResponse AddOrUpdateGurultuTitresim(GurultuTitresimRequest request)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The lab is passed to the record mapper and, for cooperation rows, to the cooperation
            // document mapper as the measuring lab. An unknown LaboratuvarUid stops the call
            // before anything is written.
            var lab = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (lab == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Olcum Yapacak Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            object result;
            // Reads the Ad column of the LAB_YETERLIK "Il" row with Id = request.IlId by direct
            // SQL instead of a repository. The using block disposes the connection even when the
            // code returns from inside it.
            using (OracleConnection conn = new OracleConnection(_connectionString))
            {
                OracleCommand cmd = new OracleCommand("SELECT LAB_YETERLIK.\"Il\".\"Ad\" FROM LAB_YETERLIK.\"Il\" WHERE LAB_YETERLIK.\"Il\".\"Id\" = :ilId", conn);
                // The value is bound to the :ilId placeholder by name, so the id is never
                // concatenated into the SQL text.
                cmd.Parameters.Add(new OracleParameter("ilId", request.IlId));
                conn.Open();

                // ExecuteScalar returns null when no row matches, which ends the call with
                // InvalidRelatedEntity. A matching row whose Ad is NULL comes back as DBNull,
                // passes this check, and turns into an empty string through ToString below.
                result = cmd.ExecuteScalar();
                if(result == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "il tanımlı değil";
                    return response;
                }
            }

            // 1 marks the insert path and 2 the update path. It is read only to decide whether
            // existing cooperation document rows for this record are cleared before new ones are
            // written.
            int adimNo = 1;
            var entity = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {

                // Passing null for the entity makes the mapper return a new instance. The update
                // branch instead relies on the mapper filling in the instance it is given, and
                // discards the return value.
                entity = GurultuTitresimMapper.MapRequest(request, null, lab);
                entity.IlMudurluguId = request.IlId;
                entity.IlMudurlugu = result.ToString();
                // Runs before Insert so that the row is stored with its number. Numbering is based
                // on entity.LaboratuvarId, which the mapper has just set. The update branch does
                // not call it, so an existing record keeps its number.
                KayitNumarasiOlustur(entity);
                _gurultuTitresimRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {

                GurultuTitresimMapper.MapRequest(request, entity, lab);
                entity.IlMudurluguId = request.IlId;
                entity.IlMudurlugu = result.ToString();
                _gurultuTitresimRepository.Update(entity, request.Guncelleyen);
                adimNo = 2;
            }
            // This first save sets the status outright. Every later save in the method combines
            // with it, so a failure here still lets the child writes run but keeps the final
            // status at InvalidDatabase.
            response.Status = _gurultuTitresimRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            var emisyonBelgeParametreleriDtos = new List<EmisyonBelgeParametresiDto>();

            // Only cooperation document rows that reference this record are removed. The document
            // parameter rows written in the loop are not touched here, so each call adds a fresh
            // set of them.
            if(adimNo == 2)
            {
                _isbirligiBelgeParametresiRepository.Delete(x => x.ReferansUid == entity.Uid);
            }

            // Each entry produces at most one cooperation document row and exactly one
            // EmisyonBelgeParametresi row, and each is saved inside the loop. An unknown MKPMUid
            // returns InvalidRelatedEntity after earlier entries have already been committed.
            foreach (var dto in request.EklenicekBelgeParametreleri)
            {
                // The entry's own lab may differ from the measuring lab and may be missing. If it
                // is missing, the document row is written without lab fields instead of failing.
                var tLab = _laboratuvarRepository.SelectFirst(x => x.Uid == dto.LaboratuvarUid);
                var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == dto.MKPMUid);
                if (mkpm == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Metot Bulunamadı (liste için) > " + dto.MKPMUid;
                    return response;
                }

                //isbirligi
                var entityIsbirligi = _laboratuvarIsbirligiParametresiRepository.SelectFirst(x => x.LaboratuvarUid == dto.LaboratuvarUid && x.MKPMUid == dto.MKPMUid);
                // A cooperation agreement for this lab and MKPM pair becomes a cooperation
                // document row. The entry's lab is recorded as the requesting lab, the agreement's
                // partner lab as the performing lab, and the agreement's start and end dates as
                // the usage window.
                if (entityIsbirligi != null)
                {
                    // Each row gets a new Guid formatted by StringHelper without dashes.
                    // ReferansTablo is the fixed text "Emisyon" for every row written here.
                    var requestIsbirligi = new IsbirligiBelgeParametresiRequest
                    {
                        Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                        ReferansUid = entity.Uid,
                        ReferansTablo = "Emisyon",
                        MKPMUid = dto.MKPMUid,
                        IsteyenLaboratuvarUid = dto.LaboratuvarUid,
                        LaboratuvarUid = entityIsbirligi.IsBirligiLaboratuvarUid,
                        KullanimBaslangicTarihi = entityIsbirligi.BaslangicTarihi,
                        KullanimBitisTarihi = entityIsbirligi.BitisTarihi,
                    };
                    // The partner lab is looked up so the mapper can copy its details. The mapper
                    // receives the MKPM, the partner lab and the measuring lab, in that order.
                    var ilab = _laboratuvarRepository.SelectFirst(x => x.Uid == entityIsbirligi.IsBirligiLaboratuvarUid);
                    var entityIsbirligiBelge = IsbirligiBelgeParametresiMapper.MapRequest(requestIsbirligi, null, mkpm, ilab, lab);
                    _isbirligiBelgeParametresiRepository.Insert(entityIsbirligiBelge, request.Guncelleyen);
                    // SaveChanges is the left operand, so it runs even after an earlier failure.
                    // Once the status is InvalidDatabase it stays that way, because IsSuccess is
                    // false for every later combination.
                    response.Status = _isbirligiBelgeParametresiRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                }

                //belge parametresi
                var belge = new EmisyonBelgeParametresi()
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
                    MetotAciklama = mkpm.MetotAciklama
                };
                // The lab Id, Uid and Ad come from the entry's lab, not from the measuring lab.
                // They are set only when the lookup succeeded.
                if (tLab != null)
                {
                    belge.LaboratuvarId = tLab.Id;
                    belge.LaboratuvarUid = tLab.Uid;
                    belge.Laboratuvar = tLab.Ad;
                }
                
                // Builds a DTO that carries the same text and Uid fields as the row, without Ids
                // or lab fields, and adds it to the local list.
                emisyonBelgeParametreleriDtos.Add(new EmisyonBelgeParametresiDto
                {
                    Aciklama = dto.Aciklama,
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
                // Each document row is saved on its own, so a later entry with an unknown MKPM
                // does not undo the rows written for earlier entries.
                _emisyonBelgeParametresiRepository.Insert(belge, request.Guncelleyen);
                response.Status = _emisyonBelgeParametresiRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            }
          
           

            
            // One date row is added on every call, whether inserting or updating. It copies the
            // measurement start, end and lab from the entity after mapping, so it reflects the
            // values just saved.
            var requestEmisyonTarih = new EmisyonTarihRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                EmisyonUid = entity.Uid,
                OlcumBaslangicTarihi = entity.OlcumBaslangicTarihi,
                OlcumBitisTarihi = entity.OlcumBitisTarihi,
                LaboratuvarUid = entity.LaboratuvarUid,
            };
            // The null argument makes the mapper create a new entity rather than change an
            // existing one.
            var entityEmisyonTarih = EmisyonTarihMapper.MapRequest(requestEmisyonTarih, null);
            _emisyonTarihRepository.Insert(entityEmisyonTarih, request.Guncelleyen);
            response.Status = _emisyonTarihRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // A null list leaves the existing personnel links unchanged. An empty list removes
            // every link for the record and adds none. A non-empty list replaces the links with
            // one per Uid.
            if (request.LaboratuvarPersonelleri!=null)
            {
                var laboratuvarPersonelUidList = request.LaboratuvarPersonelleri;

                // The rows are counted first, and the delete is issued only when there is at least
                // one link for this record.
                var count = _emisyonLaboratuvarPersoneliRepository.SelectAll(x => x.EmisyonUid == entity.Uid).Count();
                if (count > 0)
                {
                    _emisyonLaboratuvarPersoneliRepository.Delete(x => x.EmisyonUid == entity.Uid);
                }

                // An unknown personnel Uid returns InvalidRelatedEntity at once. The personnel and
                // device SaveChanges calls near the end of the method are then never reached.
                foreach (var personelUid in laboratuvarPersonelUidList)
                {
                    var personel = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == personelUid);

                    if (personel == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı (liste için) > " + personelUid;
                        return response;
                    }

                    // Every link created here has Tur 3. The request's Guncelleyen is fixed at 1,
                    // while the Insert call passes request.Guncelleyen. The mapper takes the
                    // personnel details from the personel row.
                    var requestEmisyonPersonel = new EmisyonLaboratuvarPersoneliRequest
                    {
                        Guncelleyen = 1,
                        EmisyonUid = entity.Uid,
                        Tur = 3,
                    };
                    var entityEmisyonPersonel = EmisyonLaboratuvarPersoneliMapper.MapRequest(requestEmisyonPersonel, null, personel);
                    _emisyonLaboratuvarPersoneliRepository.Insert(entityEmisyonPersonel, request.Guncelleyen);
                }
            }

            
            // Follows the same replace rule as the personnel block: null leaves links alone, empty
            // removes them, and otherwise each Uid must exist or the call returns
            // InvalidRelatedEntity.
            if (request.LaboratuvarCihazlari != null)
            {

                var laboratuvarCihaziUidList = request.LaboratuvarCihazlari;

                var count = _emisyonLaboratuvarCihaziRepository.SelectAll(x => x.EmisyonUid == entity.Uid).Count();
                if(count > 0)
                {
                    _emisyonLaboratuvarCihaziRepository.Delete(x => x.EmisyonUid == entity.Uid);
                }

                foreach (var cihazUid in laboratuvarCihaziUidList)
                {
                    // Each device Uid must exist in the lab device table; the first one that is
                    // missing ends the call.
                    var cihaz = _laboratuvarCihaziRepository.SelectFirst(x => x.Uid == cihazUid);

                    if (cihaz == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Cihazı Bulunamadı (liste için) > " + cihazUid;
                        return response;
                    }

                    // As with personnel, each link is created with Tur 3 and a request Guncelleyen
                    // of 1, and the device details come from the mapper.
                    var requestEmisyonCihaz = new EmisyonLaboratuvarCihaziRequest
                    {
                        Guncelleyen = 1,
                        EmisyonUid = entity.Uid,
                        Tur = 3,
                    };
                    var entityEmisyonCihaz = EmisyonLaboratuvarCihaziMapper.MapRequest(requestEmisyonCihaz, null, cihaz);
                    _emisyonLaboratuvarCihaziRepository.Insert(entityEmisyonCihaz, request.Guncelleyen);
                }
            }
            // Personnel and device links are saved only after both loops have finished, so they
            // are committed together at this point. Both results are combined into the running
            // status.
            response.Status = _emisyonLaboratuvarPersoneliRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            response.Status = _emisyonLaboratuvarCihaziRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            // Item is filled only when every combined save succeeded; otherwise the caller gets
            // the status alone.
            if (response.Status.IsSuccess)
            {
                response.Item = GurultuTitresimMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Inserts one source info row. On success, it returns the parent record reloaded with all
        /// of its source rows, so the status returned is the reload's. That is NotFound when
        /// request.EmisyonUid matches no record, even though the source row was saved.
        /// </summary>
        public GurultuTitresimResponse AddGurultuKaynakBilgisi(GurultuTitresimKaynakBilgisiRequest request)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = GurultuTitresimKaynakBilgisiMapper.MapRequest(request, null);
            _gurultuTitresimKaynakBilgisiRepository.Insert(entity, request.Guncelleyen);
            response.Status = _gurultuTitresimKaynakBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if(response.Status.IsSuccess)
            {
                var gurultuTitresimRequest = GetGurultuTitresimRequest(request.EmisyonUid, request.Guncelleyen);
                var gurultuTitresimResponse = GetGurultuTitresimResponse(gurultuTitresimRequest);
                return gurultuTitresimResponse;
            }
            return response;
        }

        /// <summary>
        /// Deletes the source info row whose Uid matches. The result of the delete's SaveChanges is
        /// overwritten, because the method always returns the reloaded parent, whose status comes
        /// from the reload.
        /// </summary>
        public GurultuTitresimResponse DeleteGurultuKaynakBilgisi(GurultuTitresimKaynakBilgisiRequest request)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _gurultuTitresimKaynakBilgisiRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _gurultuTitresimKaynakBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            var gurultuTitresimRequest = GetGurultuTitresimRequest(request.EmisyonUid, request.Guncelleyen);
            return GetGurultuTitresimResponse(gurultuTitresimRequest);
        }

        /// <summary>
        /// The source is looked up by KaynakUid and handed to the mapper, so a measurement info row
        /// can only be added under a source row that exists. On success the reloaded parent is
        /// returned, as in AddGurultuKaynakBilgisi.
        /// </summary>
        public GurultuTitresimResponse AddGurultuOlcumBilgisi(GurultuTitresimOlcumBilgisiRequest request)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var kaynaklar = _gurultuTitresimKaynakBilgisiRepository.SelectFirst(x => x.Uid == request.KaynakUid);
            if(kaynaklar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kaynak Bilgisi Bulunamadı > " + request.KaynakUid;
                return response;
            }
            var entity = GurultuTitresimOlcumBilgisiMapper.MapRequest(request, null, kaynaklar);
            _gurultuTitresimOlcumBilgisiRepository.Insert(entity, request.Guncelleyen);
            response.Status = _gurultuTitresimOlcumBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                var gurultuTitresimRequest = GetGurultuTitresimRequest(request.EmisyonUid, request.Guncelleyen);
                var gurultuTitresimResponse = GetGurultuTitresimResponse(gurultuTitresimRequest);
                return gurultuTitresimResponse;
            }
            return response;
        }

        /// <summary>
        /// The measurement place comes from the measurement info table, matched on OlcumYeriUid. On
        /// success, the saved value row itself is returned, not the parent.
        /// </summary>
        public GurultuTitresimOlcumDegeriResponse AddGurultuTitresimOlcumDegeri(GurultuTitresimOlcumDegeriRequest request)
        {
            var response = new GurultuTitresimOlcumDegeriResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var olcumYeri = _gurultuTitresimOlcumBilgisiRepository.SelectFirst(x => x.Uid == request.OlcumYeriUid);
            if(olcumYeri == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Ölçüm Bilgisi Bulunamadı > " + request.OlcumYeriUid;
                return response;
            }

            // The MKPM row is matched by comparing its MetotUid with request.ParametreUid, and the
            // first match is used.
            var mkpm = _mkpmRepository.SelectFirst(x => x.MetotUid == request.ParametreUid);
            if(mkpm == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "mkpm Bulunamadı > " + request.ParametreUid;
                return response;
            }

            var entity = GurultuTitresimOlcumDegeriMapper.MapRequest(request, null, olcumYeri, mkpm);
            _gurultuTitresimOlcumDegeriRepository.Insert(entity, request.Guncelleyen);
            response.Status = _gurultuTitresimOlcumDegeriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = GurultuTitresimOlcumDegeriMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Unlike DeleteGurultuKaynakBilgisi, a failed save is returned as InvalidDatabase before
        /// the parent is reloaded.
        /// </summary>
        public GurultuTitresimResponse DeleteGurultuOlcumBilgisi(GurultuTitresimOlcumBilgisiRequest request)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _gurultuTitresimOlcumBilgisiRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _gurultuTitresimOlcumBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess) return response;

            var gurultuTitresimRequest = GetGurultuTitresimRequest(request.EmisyonUid, request.Guncelleyen);
            return GetGurultuTitresimResponse(gurultuTitresimRequest);
        }

        /// <summary>
        /// Returns the record together with its source info rows, through the same helper the add
        /// and delete operations use.
        /// </summary>
        public GurultuTitresimResponse GetGurultuTitresim(GurultuTitresimRequest request) => GetGurultuTitresimResponse(request);

        /// <summary>
        /// Lists every record of one lab, highest Id first. A missing LaboratuvarUid is rejected
        /// even when base validation passes.
        /// </summary>
        public GurultuTitresimResponse GetGurultuTitresimler(GurultuTitresimRequest request)
        {
            var response = new GurultuTitresimResponse();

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

            var entities = _gurultuTitresimRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid).OrderByDescending(x => x.Id);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GurultuTitresimMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Builds one query from the optional filters, loads all matching rows into memory, then
        /// returns one page of 100 rows. The method works synchronously and wraps its result with
        /// Task.FromResult. An invalid request yields an empty page 1 of size 100 with a total of
        /// 0.
        /// </summary>
        public Task<PagedList<GurultuTitresim>> GetGurultuTitresimlerFiltreli(GurultuTitresimRequest request, int pageNumber, string iParametre, int iOlcumKapsami, int iOlcumNedeni, int iIl, int iGurultuStatusu, string iBaslangicTarihi, string iBitisTarihi)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<GurultuTitresim>(1, 100, 0, new List<GurultuTitresim>()));
            }

            // A valid Uid limits the query to that one record; otherwise the filters below are
            // applied to all records.
            IQueryable<GurultuTitresim> entity = StringHelper.IsUid(request.Uid) ? _gurultuTitresimRepository.SelectAll(x => x.Uid == request.Uid).OrderByDescending(x => x.Id) : _gurultuTitresimRepository.SelectAll().OrderByDescending(x => x.Id);

            if (request.TesisId != 0)
            {
                entity = entity.Where(x => x.TesisId == request.TesisId);
            }

            // request.IlId and iIl both filter on IlMudurluguId. If both are non-zero and differ,
            // nothing matches.
            if (request.IlId != 0)
            {
                entity = entity.Where(x => x.IlMudurluguId == request.IlId);
            }

            if (!string.IsNullOrEmpty(iParametre))
            {
                // The Emisyon Uids of the document parameter rows with this ParametreUid are
                // loaded into a list first. The record query then keeps only records whose Uid is
                // in that list, so an empty list gives no results.
                var emisyonBelgeParametreleriEnties = _emisyonBelgeParametresiRepository.SelectAll(x => x.ParametreUid == iParametre).Select(x => x.EmisyonUid).ToList();
                entity = entity.Where(x => emisyonBelgeParametreleriEnties.Contains(x.Uid));
            }

            if (iOlcumKapsami != 0)
            {
                entity = entity.Where(s => s.OlcumKapsamiId == iOlcumKapsami);
            }

            if (iOlcumNedeni != 0)
            {
                entity = entity.Where(s => s.OlcumNedeniId == iOlcumNedeni);
            }

            if (iIl != 0)
            {
                entity = entity.Where(s => s.IlMudurluguId == iIl);
            }

            if (iGurultuStatusu != 0)
            {
                entity = entity.Where(s => s.EmisyonStatusuId == iGurultuStatusu);
            }

            // When both bounds are given, the whole measurement window must lie inside the range.
            // When only one is given, only that end is checked. Each string is parsed with the
            // current culture, cut to its date, and parsed again with a fixed time, so an input at
            // 14:30 becomes 00:00:00 for the start and 23:59:59 for the end. Input that cannot be
            // parsed makes DateTime.Parse throw FormatException.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                // The end bound is 23:59:59.000, so a measurement ending within the last second of
                // that day, for example at 23:59:59.500, falls outside the range.
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                entity = entity.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi && s.OlcumBitisTarihi <= bitisTarihi);
            }
            else if (!String.IsNullOrEmpty(iBaslangicTarihi))
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                entity = entity.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi);
            }
            else if (!String.IsNullOrEmpty(iBitisTarihi))
            {
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                entity = entity.Where(s => s.OlcumBitisTarihi <= bitisTarihi);
            }

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            // The whole filtered result is loaded here. The count and the paging that follow work
            // on this in-memory list.
            var enties = entity.ToList();

            if (enties == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var count = enties.Count();
            // Despite its name, this is the page count. For example, 250 rows give
            // Math.Ceiling(2.5) = 3 pages, so a requested page 5 is reset to page 1. With 0 rows
            // the page count is 0, so any positive page number becomes 1.
            var totalItemCount = Convert.ToInt32(Math.Ceiling((double)count / 100));

            if (pageNumber > totalItemCount)
            {
                pageNumber = 1;
            }

            // Page 2 skips 100 rows and takes the next 100. A page number of 0 or less is not
            // reset; Enumerable.Skip treats the negative count as 0, so the first 100 rows come
            // back while PagedList still receives the original page number.
            enties = enties.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            return Task.FromResult(new PagedList<GurultuTitresim>(pageNumber, 100, count, enties));
        }

        /// <summary>
        /// Applies the same filters as GetGurultuTitresimlerFiltreli, with no paging, and maps
        /// every match with ExportMap for export. The date bounds follow the same parse and
        /// fixed-time rules.
        /// </summary>
        public GurultuTitresimExportResponse GetGurultuTitresimlerFiltreliExcel(GurultuTitresimRequest request,  string iParametre, int iOlcumKapsami, int iOlcumNedeni, int iIl, int iGurultuStatusu, string iBaslangicTarihi, string iBitisTarihi)
        {
            var response = new GurultuTitresimExportResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            IQueryable<GurultuTitresim> entity = StringHelper.IsUid(request.Uid) ? _gurultuTitresimRepository.SelectAll(x => x.Uid == request.Uid).OrderByDescending(x => x.Id) : _gurultuTitresimRepository.SelectAll().OrderByDescending(x => x.Id);

            if (request.TesisId != 0)
            {
                entity = entity.Where(x => x.TesisId == request.TesisId);
            }

            if (request.IlId != 0)
            {
                entity = entity.Where(x => x.IlMudurluguId == request.IlId);
            }

            if (!string.IsNullOrEmpty(iParametre))
            {
                var emisyonBelgeParametreleriEnties = _emisyonBelgeParametresiRepository.SelectAll(x => x.ParametreUid == iParametre).Select(x => x.EmisyonUid).ToList();
                entity = entity.Where(x => emisyonBelgeParametreleriEnties.Contains(x.Uid));
            }

            if (iOlcumKapsami != 0)
            {
                entity = entity.Where(s => s.OlcumKapsamiId == iOlcumKapsami);
            }

            if (iOlcumNedeni != 0)
            {
                entity = entity.Where(s => s.OlcumNedeniId == iOlcumNedeni);
            }

            if (iIl != 0)
            {
                entity = entity.Where(s => s.IlMudurluguId == iIl);
            }

            if (iGurultuStatusu != 0)
            {
                entity = entity.Where(s => s.EmisyonStatusuId == iGurultuStatusu);
            }

            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                entity = entity.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi && s.OlcumBitisTarihi <= bitisTarihi);
            }
            else if (!String.IsNullOrEmpty(iBaslangicTarihi))
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                entity = entity.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi);
            }
            else if (!String.IsNullOrEmpty(iBitisTarihi))
            {
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                entity = entity.Where(s => s.OlcumBitisTarihi <= bitisTarihi);
            }

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            // Enumerating the query runs it. Each row is mapped one by one, and the status is set
            // to Success after the loop whether or not any rows matched.
            foreach (var gurultu in entity)
            {
                response.Items.Add(GurultuTitresimMapper.ExportMap(gurultu));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }
        /// <summary>
        /// Returns the source info rows of one record, matched on EmisyonUid, highest Id first. No
        /// match gives an empty, successful list.
        /// </summary>
        public GurultuTitresimKaynakBilgisiResponse GetGurultuTitresimKaynakBilgisi(GurultuTitresimKaynakBilgisiRequest request)
        {
            var response = new GurultuTitresimKaynakBilgisiResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _gurultuTitresimKaynakBilgisiRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid).OrderByDescending(x => x.Id);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GurultuTitresimKaynakBilgisiMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns the measurement info rows of one record, matched on EmisyonUid, highest Id
        /// first.
        /// </summary>
        public GurultuTitresimOlcumBilgisiResponse GetGurultuTitresimKaynakOlcum(GurultuTitresimOlcumBilgisiRequest request)
        {
            var response = new GurultuTitresimOlcumBilgisiResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _gurultuTitresimOlcumBilgisiRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid).OrderByDescending(x => x.Id);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GurultuTitresimOlcumBilgisiMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        /// <summary>
        /// Returns only the mapped main record. Unlike GetGurultuTitresim, it does not attach
        /// source info rows.
        /// </summary>
        public GurultuTitresimResponse GurultuTitresimAdim1Detay(GurultuTitresimRequest request)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }


            response.Item = GurultuTitresimMapper.Map(entity);
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// In the code shown, it reads and maps the record exactly as GurultuTitresimAdim1Detay
        /// does, and changes nothing.
        /// </summary>
        public GurultuTitresimResponse IptalBasvurusuIlMudurlugu(GurultuTitresimRequest request)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }


            response.Item = GurultuTitresimMapper.Map(entity);
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Stages deletes of the record's device links, personnel links, source info rows and
        /// finally the record itself, all keyed on request.Uid. The saves run in the same order and
        /// are joined with &amp;&amp;, so once one returns false the later SaveChanges calls are
        /// skipped and DeleteBasvuruException is thrown.
        /// </summary>
        public GurultuTitresimResponse DeleteBasvuru(GurultuTitresimRequest request)
        {
            var response = new GurultuTitresimResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            _emisyonLaboratuvarCihaziRepository.Delete(x => x.EmisyonUid == request.Uid);
            _emisyonLaboratuvarPersoneliRepository.Delete(x => x.EmisyonUid == request.Uid);
            _gurultuTitresimKaynakBilgisiRepository.Delete(x => x.EmisyonUid == request.Uid);
            _gurultuTitresimRepository.Delete(x => x.Uid == request.Uid);

            if (_emisyonLaboratuvarCihaziRepository.SaveChanges() && _emisyonLaboratuvarPersoneliRepository.SaveChanges() && _gurultuTitresimKaynakBilgisiRepository.SaveChanges() && _gurultuTitresimRepository.SaveChanges())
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
        /// Returns the whole number of days from now until the measurement start, and a negative
        /// number once the start has passed. Convert.ToInt32 rounds a double to the nearest
        /// integer, with halves going to the even number, so 2.5 days gives 2 and 3.5 gives 4. An
        /// unknown Uid returns 0, the same value as a start that is right now.
        /// </summary>
        public int GurultuSilmeKontrol(GurultuTitresimRequest request)
        {
            var entity = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                return 0;
            }
            int days = Convert.ToInt32((entity.OlcumBaslangicTarihi - DateTime.Now).TotalDays);
            return days;
        }
        /// <summary>
        /// Counts the records of one facility when TesisId is non-zero, and all records otherwise.
        /// The count is wrapped in a single BildirimDto.
        /// </summary>
        public BildirimResponse getOlcumAdet(GurultuTitresimRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            int adet = request.TesisId != 0 ? _gurultuTitresimRepository.SelectAll(x => x.TesisId == request.TesisId).Count() : _gurultuTitresimRepository.SelectAll().Count();

            response.Items.Add(new BildirimDto() { Adet = adet });
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Links one MKPM to one measurement place of a record, and creates three value rows for
        /// it. OlcumYeriUid is looked up in the source info table, not the measurement info table.
        /// The link is saved first, then the value rows.
        /// </summary>
        public GurultuOlcumYeriParametresiResponse AddGurultuOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request)
        {
            var response = new GurultuOlcumYeriParametresiResponse();
            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyon = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.GurultuTitresimUid);
            if (emisyon == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Gurultu Bilgisi Bulunamadı > " + request.GurultuTitresimUid;
                return response;
            }

            var kaynak = _gurultuTitresimKaynakBilgisiRepository.SelectFirst(x => x.Uid == request.OlcumYeriUid);
            if (kaynak == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Gurultu Ölçüm yeri Bilgisi Bulunamadı > " + request.OlcumYeriUid;
                return response;
            }

            var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == request.MKPMUid);
            if (mkpm == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "MKPM Bilgisi Bulunamadı > " + request.MKPMUid;
                return response;
            }

            //GurultuOlcumYeriParametresi
            var ilce = _gurultuOlcumYeriParametresiRepository.SelectFirst(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid ==request.OlcumYeriUid && x.MKPMUid == request.MKPMUid);
            // The same record, place and MKPM triple already exists, so the call reports Success
            // without writing anything and with no Item. Repeating the call is therefore harmless.
            if (ilce != null)
            {
                response.Status = ResponseStatus.Success;
                return response;
            }

            var entityGurultuOlcumYeriParametresi = GurultuOlcumYeriParametresiMapper.MapRequest(request, null, kaynak, mkpm);

            //GurultuTitresimOlcumDegeri
            for (int i = 0; i < 3; i++)
            {
                // A new entity is mapped on each pass, giving three separate rows that differ only
                // in Periyod: pass 0 sets "Gündüz", pass 1 "Akşam", and pass 2, through the
                // default branch, "Gece".
                var entity = GurultuTitresimOlcumDegeriMapper.MapRequestOlcumYeriParametresi(request, null, kaynak, mkpm);
                switch (i)
                {
                    case 0:
                        entity.Periyod = "Gündüz";
                        break;
                    case 1:
                        entity.Periyod = "Akşam";
                        break;
                    default:
                        entity.Periyod = "Gece";
                        break;
                }
                _gurultuTitresimOlcumDegeriRepository.Insert(entity, request.Guncelleyen);
            }

            _gurultuOlcumYeriParametresiRepository.Insert(entityGurultuOlcumYeriParametresi, request.Guncelleyen);
            // The link is saved before the value rows. If the link save fails, the value save
            // still runs, but the status stays InvalidDatabase.
            response.Status = _gurultuOlcumYeriParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            response.Status = _gurultuTitresimOlcumDegeriRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (!response.Status.IsSuccess) return response;

            if (response.Status.IsSuccess)
            {
                response.Item = GurultuOlcumYeriParametresiMapper.Map(entityGurultuOlcumYeriParametresi);
            }
            return response;
        }

        /// <summary>
        /// Works like AddGurultuOlcumYeriParametresi, but writes one value row with no Periyod set.
        /// When the triple already exists, it returns without setting Status or Item.
        /// </summary>
        public GurultuOlcumYeriParametresiResponse AddTitresimOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request)
        {
            var response = new GurultuOlcumYeriParametresiResponse();
            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyon = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.GurultuTitresimUid);
            if (emisyon == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Gurultu Bilgisi Bulunamadı > " + request.GurultuTitresimUid;
                return response;
            }

            var kaynak = _gurultuTitresimKaynakBilgisiRepository.SelectFirst(x => x.Uid == request.OlcumYeriUid);
            if (kaynak == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Gurultu Ölçüm yeri Bilgisi Bulunamadı > " + request.OlcumYeriUid;
                return response;
            }

            var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == request.MKPMUid);
            if (mkpm == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "MKPM Bilgisi Bulunamadı > " + request.MKPMUid;
                return response;
            }

            //GurultuOlcumYeriParametresi
            var ilce = _gurultuOlcumYeriParametresiRepository.SelectFirst(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid && x.MKPMUid == request.MKPMUid);
            if (ilce != null)
            {
                
                return response;
            }

            var entityGurultuOlcumYeriParametresi = GurultuOlcumYeriParametresiMapper.MapRequest(request, null, kaynak, mkpm);

            //GurultuTitresimOlcumDegeri
            var entity = GurultuTitresimOlcumDegeriMapper.MapRequestOlcumYeriParametresi(request, null, kaynak, mkpm);
            
            // Only one value row is inserted here, so the vibration path has a single row per
            // place and MKPM, where the noise path has three.
            _gurultuTitresimOlcumDegeriRepository.Insert(entity, request.Guncelleyen);

            _gurultuOlcumYeriParametresiRepository.Insert(entityGurultuOlcumYeriParametresi, request.Guncelleyen);
            response.Status = _gurultuOlcumYeriParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            response.Status = _gurultuTitresimOlcumDegeriRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (!response.Status.IsSuccess) return response;

            if (response.Status.IsSuccess)
            {
                response.Item = GurultuOlcumYeriParametresiMapper.Map(entityGurultuOlcumYeriParametresi);
            }
            return response;
        }

        /// <summary>
        /// Removes the link for one record, place and MKPM triple and all of its value rows. A
        /// missing link gives NotFound. The value save runs only if the link save succeeded, and a
        /// failure of either throws DeleteBasvuruException with the record Uid.
        /// </summary>
        public GurultuOlcumYeriParametresiResponse DeleteGurultuOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request)
        {
            var response = new GurultuOlcumYeriParametresiResponse();

            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _gurultuOlcumYeriParametresiRepository.SelectFirst(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid && x.MKPMUid == request.MKPMUid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            _gurultuOlcumYeriParametresiRepository.Delete(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid && x.MKPMUid == request.MKPMUid);

            _gurultuTitresimOlcumDegeriRepository.Delete(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid && x.MKPMUid == request.MKPMUid);

            if (_gurultuOlcumYeriParametresiRepository.SaveChanges() && _gurultuTitresimOlcumDegeriRepository.SaveChanges())
            {
                response.Status = ResponseStatus.Success;
            }
            else
            {
                throw new DeleteBasvuruException(request.GurultuTitresimUid);
            }
            return response;
        }

        /// <summary>
        /// Same as DeleteGurultuOlcumYeriParametresi but without the MKPM condition, so every link
        /// and value row of one measurement place is removed. The existence check needs only one
        /// link at that place.
        /// </summary>
        public GurultuOlcumYeriParametresiResponse DeleteAllGurultuOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request)
        {
            var response = new GurultuOlcumYeriParametresiResponse();

            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _gurultuOlcumYeriParametresiRepository.SelectFirst(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            _gurultuOlcumYeriParametresiRepository.Delete(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid);

            _gurultuTitresimOlcumDegeriRepository.Delete(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid);

            if (_gurultuOlcumYeriParametresiRepository.SaveChanges() && _gurultuTitresimOlcumDegeriRepository.SaveChanges())
            {
                response.Status = ResponseStatus.Success;
            }
            else
            {
                throw new DeleteBasvuruException(request.GurultuTitresimUid);
            }
            return response;
        }

        /// <summary>
        /// Lists the links of one record and place in no particular order. Only base validation is
        /// applied.
        /// </summary>
        public GurultuOlcumYeriParametresiResponse GetGurultuOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request)
        {
            var response = new GurultuOlcumYeriParametresiResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _gurultuOlcumYeriParametresiRepository.SelectAll(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GurultuOlcumYeriParametresiMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Only the record Uid is checked for format; OlcumYeriUid is used as given. Ordering by
        /// MKPMUid keeps the rows of each MKPM together, for example the three period rows of a
        /// noise parameter.
        /// </summary>
        public GurultuTitresimOlcumDegeriResponse GetOlcumDegeriMKPM(GurultuTitresimOlcumDegeriRequest request)
        {
            var response = new GurultuTitresimOlcumDegeriResponse();

            if (StringHelper.IsNotUid(request.GurultuTitresimUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _gurultuTitresimOlcumDegeriRepository.SelectAll(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid).OrderBy(x => x.MKPMUid);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GurultuTitresimOlcumDegeriMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// The row must match on Uid, measurement place and record all at once, so a Uid given with
        /// the wrong place or record gives NotFound. MapUpdateRequest writes the request values
        /// into the loaded entity before it is saved.
        /// </summary>
        public GurultuTitresimOlcumDegeriResponse UpdateGurultuOlcumDegeri(GurultuTitresimOlcumDegeriRequest request)
        {
            var response = new GurultuTitresimOlcumDegeriResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _gurultuTitresimOlcumDegeriRepository.SelectFirst(x => x.Uid == request.Uid && x.OlcumYeriUid == request.OlcumYeriUid && x.GurultuTitresimUid == request.GurultuTitresimUid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            GurultuTitresimOlcumDegeriMapper.MapUpdateRequest(request, entity);
            _gurultuTitresimOlcumDegeriRepository.Update(entity, request.Guncelleyen);
            response.Status = _gurultuTitresimOlcumDegeriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = GurultuTitresimOlcumDegeriMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Stores the status id together with the DisplayName of the EmisyonStatusu value with that
        /// id, so the two stored fields always come from the same lookup.
        /// </summary>
        public GurultuTitresimResponse UpdateEmisyonStatusu(GurultuTitresimRequest request)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            entity.EmisyonStatusuId = request.EmisyonStatusuId;
            entity.EmisyonStatusu = Core.Enumerations.Enumeration.FromValue<EmisyonStatusu>(request.EmisyonStatusuId).DisplayName;
            _gurultuTitresimRepository.Update(entity, request.Guncelleyen);
            response.Status = _gurultuTitresimRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = GurultuTitresimMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Like GetGurultuOlcumYeriParametresi, but it checks only the record Uid format and
        /// returns the rows highest Id first.
        /// </summary>
        public GurultuOlcumYeriParametresiResponse GetOlcumYeriMKPM(GurultuOlcumYeriParametresiRequest request)
        {
            var response = new GurultuOlcumYeriParametresiResponse();

            if (StringHelper.IsNotUid(request.GurultuTitresimUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _gurultuOlcumYeriParametresiRepository.SelectAll(x => x.GurultuTitresimUid == request.GurultuTitresimUid && x.OlcumYeriUid == request.OlcumYeriUid).OrderByDescending(x => x.Id); 
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GurultuOlcumYeriParametresiMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        #region private

        /// <summary>
        /// Builds the minimal request the reload helper needs: just the record Uid and the updater.
        /// If IsNotValid rejects this shape, the reload returns InvalidRequest.
        /// </summary>
        private static GurultuTitresimRequest GetGurultuTitresimRequest(string emisyonUid, int guncelleyen)
        {
            return new GurultuTitresimRequest
            {
                Uid = emisyonUid,
                Guncelleyen = guncelleyen,
            };
        }

        /// <summary>
        /// Loads the record by Uid, maps it, and attaches its source info rows, highest Id first,
        /// as KaynakBilgileri. It is shared by GetGurultuTitresim and by most of the child add and
        /// delete operations.
        /// </summary>
        private GurultuTitresimResponse GetGurultuTitresimResponse(GurultuTitresimRequest request)
        {
            var response = new GurultuTitresimResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            GurultuTitresimDto dto = GurultuTitresimMapper.Map(entity);

            var kaynaklar = _gurultuTitresimKaynakBilgisiRepository.SelectAll(x => x.EmisyonUid == entity.Uid).OrderByDescending(x => x.Id);
            foreach (var kaynak in kaynaklar)
            {
                dto.KaynakBilgileri.Add(GurultuTitresimKaynakBilgisiMapper.Map(kaynak));
            }

            response.Item = dto;
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Builds the number from the prefix "G-", today's local date as yyyyMMdd, "-", the lab Id
        /// and "-", followed by one more than the number of existing records whose number starts
        /// with that prefix. For lab 42 with three numbers already issued today, the result is the
        /// prefix followed by 4. The trailing dash stops lab 4's prefix from also matching lab 42's
        /// numbers.
        /// </summary>
        private void KayitNumarasiOlustur(GurultuTitresim entity)
        {
            var onEk = string.Format("G-{0:yyyyMMdd}-{1}-", DateTime.Today, entity.LaboratuvarId);
            entity.KayitNumarasi = onEk + (_gurultuTitresimRepository.Count(x => x.KayitNumarasi.StartsWith(onEk)) + 1);
        }
        #endregion
    }
}
