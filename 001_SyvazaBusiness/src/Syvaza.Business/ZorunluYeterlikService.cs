/*
 * Creates, reads and deletes mandatory proficiency applications (ZorunluYeterlik), their
 * assignments, tests and analysis records, through one repository per entity type and static
 * mapper classes. Every public method checks the request, loads or writes through repositories,
 * sets a ResponseStatus and maps entities to DTOs. Adding an assignment also adds inactive lab
 * info rows for every lab whose document parameters match it. AnalizKaydiSec marks such a row
 * active, and AnalizKaydiOlustur turns a lab's rows into AnalizYeterlik records with document
 * parameter children. The add and delete methods for assignments end by reloading the whole
 * application, so callers get its current assignments and lab list.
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

namespace Syvaza.Business
{
    /// <summary>
    /// Holds no state other than the injected repositories, so every call reads current data from
    /// them and instances keep nothing between calls.
    /// </summary>
    public class ZorunluYeterlikService : IZorunluYeterlikService
    {
        /// <summary>
        /// Repositories are held as concrete types. Each method calls SaveChanges on the repository
        /// it wrote through, so writes to different entity types are saved by separate calls.
        /// </summary>
        private readonly ZorunluYeterlikRepository _zorunluYeterlikRepository;
        private readonly ZorunluYeterlikAtamasiRepository _zorunluYeterlikAtamasiRepository;
        private readonly ZorunluYeterlikTestiRepository _zorunluYeterlikTestiRepository;
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly LaboratuvarBelgeParametresiRepository _laboratuvarBelgeParametresiRepository;
        private readonly ZorunluYeterlikLaboratuvarBilgisiRepository _zorunluYeterlikLaboratuvarBilgisiRepository;
        private readonly AnalizYeterlikRepository _analizYeterlikRepository;
        private readonly AnalizYeterlikBelgeParametresiRepository _analizYeterlikBelgeParametresiRepository;
        private readonly MKPMRepository _mkpmRepository;

        public ZorunluYeterlikService(
            ZorunluYeterlikRepository zorunluYeterlikRepository,
            ZorunluYeterlikAtamasiRepository zorunluYeterlikAtamasiRepository,
            ZorunluYeterlikTestiRepository zorunluYeterlikTestiRepository,
            LaboratuvarRepository laboratuvarRepository,
            LaboratuvarBelgeParametresiRepository laboratuvarBelgeParametresiRepository,
            ZorunluYeterlikLaboratuvarBilgisiRepository zorunluYeterlikLaboratuvarBilgisiRepository,
            AnalizYeterlikRepository analizYeterlikRepository,
            AnalizYeterlikBelgeParametresiRepository analizYeterlikBelgeParametresiRepository,
            MKPMRepository mkpmRepository
            )
        {
            _zorunluYeterlikRepository = zorunluYeterlikRepository;
            _zorunluYeterlikAtamasiRepository = zorunluYeterlikAtamasiRepository;
            _zorunluYeterlikTestiRepository = zorunluYeterlikTestiRepository;
            _laboratuvarRepository = laboratuvarRepository;
            _laboratuvarBelgeParametresiRepository = laboratuvarBelgeParametresiRepository;
            _zorunluYeterlikLaboratuvarBilgisiRepository = zorunluYeterlikLaboratuvarBilgisiRepository;
            _analizYeterlikRepository = analizYeterlikRepository;
            _analizYeterlikBelgeParametresiRepository = analizYeterlikBelgeParametresiRepository;
            _mkpmRepository = mkpmRepository;
        }

        /// <summary>
        /// Adds or updates an application, keyed on request.Uid. Only the insert path calls
        /// AtamaNumarasiOlustur, so an update does not build a new assignment number here.
        /// </summary>
        public ZorunluYeterlikResponse AddOrUptadeZorunluYeterlik(ZorunluYeterlikRequest request)
        {
            ZorunluYeterlikResponse response = new ZorunluYeterlikResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // A null result selects the insert path. The record is never reported as NotFound
            // here.
            ZorunluYeterlik entity = _zorunluYeterlikRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                // Passing null lets the mapper create a new entity. The assignment number is set
                // before Insert, so it is stored with the first save.
                entity = ZorunluYeterlikMapper.MapRequest(request, null);
                AtamaNumarasiOlustur(entity);
                _zorunluYeterlikRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                // The mapper's return value is ignored here, so this path relies on MapRequest
                // copying the request onto the tracked entity it is given.
                ZorunluYeterlikMapper.MapRequest(request, entity);
                _zorunluYeterlikRepository.Update(entity, request.Guncelleyen);
            }

            // A false SaveChanges result becomes InvalidDatabase. The response then carries no
            // Item, because the mapping below runs only on success.
            response.Status = _zorunluYeterlikRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
                response.Item = ZorunluYeterlikMapper.Map(entity);

            return response;
        }

        /// <summary>
        /// For each KP uid in LaboratuvarKPleri, inserts or updates an assignment keyed on
        /// request.Uid. It then adds lab info rows derived from the last assignment handled and
        /// returns the refreshed application.
        /// </summary>
        public ZorunluYeterlikResponse AddYeterlikAtamasi(ZorunluYeterlikAtamasiRequest request)
        {
            ZorunluYeterlikResponse response = new ZorunluYeterlikResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            ZorunluYeterlikAtamasi entity = null;

            // With a null list the loop is skipped and entity stays null. SaveChanges still runs,
            // and the method returns through the entity == null branch below.
            if (request.LaboratuvarKPleri != null)
            {
                foreach (string kpUid in request.LaboratuvarKPleri)
                {
                    MKPM mkpm = _mkpmRepository.SelectFirst(x => x.Uid == kpUid);
                    // An unknown KP uid stops the method before SaveChanges, with the uid in
                    // InnerDescription. Entities already queued by earlier passes are not saved by
                    // this method.
                    if (mkpm == null)
                    {
                        response.Status = ResponseStatus.NotFound;
                        response.Status.InnerDescription = "MKPM Bulunamadı > " + kpUid;
                        return response;
                    }
                    // Every pass looks up the same request.Uid. After the loop, entity holds the
                    // record from the final KP uid, and that record drives the lab list step.
                    entity = _zorunluYeterlikAtamasiRepository.SelectFirst(x => x.Uid == request.Uid);
                    if (entity != null)
                    {
                        entity = ZorunluYeterlikAtamasiMapper.MapRequest(request, entity, mkpm);
                        _zorunluYeterlikAtamasiRepository.Update(entity, request.Guncelleyen);
                    }
                    else
                    {
                        entity = ZorunluYeterlikAtamasiMapper.MapRequest(request, null, mkpm);
                        _zorunluYeterlikAtamasiRepository.Insert(entity, request.Guncelleyen);
                    }
                }
            }

            response.Status = _zorunluYeterlikAtamasiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Loaded before the status check and passed unchanged to the mapper for each new lab
            // info row. If BasvuruUid matches no application, the mapper receives null.
            var zorunluYeterlik = _zorunluYeterlikRepository.SelectFirst(x => x.Uid == request.BasvuruUid);

            if (!response.Status.IsSuccess)
                return response;

            // With no assignment processed there is nothing to match lab parameters against, so
            // only the refreshed application is returned.
            if (entity == null)
                return GetZorunluYeterlikResponse(GetZorunluYeterlikRequest(request.BasvuruUid, request.Guncelleyen));

            // A lab document parameter matches when it shares either the assignment's KapsamUid or
            // its ParametreUid. One shared key is enough.
            var belgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.KapsamUid == entity.KapsamUid || x.ParametreUid == entity.ParametreUid);
            if (belgeParametreleri != null)
            {
                foreach (var entitys in belgeParametreleri)
                {
                    // A lab already present for this application is skipped. Saving inside the
                    // loop makes each new row visible to this check on the next pass. For example,
                    // two matching parameters from one lab produce one row, not two.
                    bool anyZorunluYeterlikLaboratuvarBilgisi = _zorunluYeterlikLaboratuvarBilgisiRepository.Any(x => x.BasvuruUid == request.BasvuruUid && x.LaboratuvarUid == entitys.LaboratuvarUid);
                    if (anyZorunluYeterlikLaboratuvarBilgisi)
                    {
                        continue;
                    }
                    // The mapper gets a fixed province string and an updater value of 1. The
                    // Insert call below records request.Guncelleyen as the updater.
                    ZorunluYeterlikLaboratuvarBilgisi ZorunluYeterlikLaboratuvarBilgisi = ZorunluYeterlikLaboratuvarBilgisiMapper.MapString(
                        uid: StringHelper.ToNoDashString(Guid.NewGuid()),
                        guncelleyen: 1,
                        basvuruUid: request.BasvuruUid,
                        il: "İstanbul",
                        limitBirimi: request.LimitBirimi,
                        limitBirimiId: request.LimitBirimiId,
                        laboratuvarBelgeParametresi: entitys,
                        zorunluYeterlik: zorunluYeterlik
                        );
                    // New rows start inactive. AnalizKaydiSec sets Aktif to true, and
                    // DeleteYeterlikAtamasi removes only rows that are still inactive.
                    ZorunluYeterlikLaboratuvarBilgisi.Aktif = false;
                    _zorunluYeterlikLaboratuvarBilgisiRepository.Insert(ZorunluYeterlikLaboratuvarBilgisi, request.Guncelleyen);
                    _zorunluYeterlikLaboratuvarBilgisiRepository.SaveChanges();
                }
            }
            // The caller receives the full application view rather than the assignment itself.
            return GetZorunluYeterlikResponse(GetZorunluYeterlikRequest(request.BasvuruUid, request.Guncelleyen));
        }

        /// <summary>
        /// Deletes an assignment together with the still-inactive lab info rows that share its
        /// KapsamUid or ParametreUid, then returns the refreshed application.
        /// </summary>
        public ZorunluYeterlikResponse DeleteYeterlikAtamasi(ZorunluYeterlikAtamasiRequest request)
        {
            ZorunluYeterlikResponse response = new ZorunluYeterlikResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            ZorunluYeterlikAtamasi entity = _zorunluYeterlikAtamasiRepository.SelectFirst(x => x.Uid == request.Uid);

            // NotFound is returned before any delete is queued, so an unknown Uid changes nothing.
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // atamayla listeye eklenen ve henüz analiz kaydı seçmemiş laboratuvarlar da listeden çıkar
            _zorunluYeterlikLaboratuvarBilgisiRepository.Delete(x => x.BasvuruUid == entity.BasvuruUid && !x.Aktif
                                                                    && (x.KapsamUid == entity.KapsamUid || x.ParametreUid == entity.ParametreUid));
            // The entity loaded above stays in memory after this delete is queued, so its
            // BasvuruUid is still available for the reload at the end.
            _zorunluYeterlikAtamasiRepository.Delete(x => x.Uid == entity.Uid);

            response.Status = _zorunluYeterlikAtamasiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // On a failed save the caller gets only the InvalidDatabase status, with no
            // application view.
            if (!response.Status.IsSuccess)
                return response;

            return GetZorunluYeterlikResponse(GetZorunluYeterlikRequest(entity.BasvuruUid, request.Guncelleyen));
        }

        public ZorunluYeterlikResponse GetZorunluYeterlik(ZorunluYeterlikRequest request)
        {
            return GetZorunluYeterlikResponse(request);
        }

        /// <summary>
        /// Shared by the public getter and by the assignment add and delete methods. It checks with
        /// IsBaseNotValidToManipulate rather than IsNotValid. Requests from
        /// GetZorunluYeterlikRequest carry only Uid and Guncelleyen.
        /// </summary>
        private ZorunluYeterlikResponse GetZorunluYeterlikResponse(ZorunluYeterlikRequest request)
        {
            ZorunluYeterlikResponse response = new ZorunluYeterlikResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            ZorunluYeterlik entity = _zorunluYeterlikRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            ZorunluYeterlikDto dto = ZorunluYeterlikMapper.Map(entity);
            // Assignments and lab info rows link to the application through BasvuruUid, which
            // holds the application's Uid.
            var yeterlikAtamalari = _zorunluYeterlikAtamasiRepository.SelectAll(x => x.BasvuruUid == entity.Uid);
            var zorunluYeterlikLaboratuvarBilgisi = _zorunluYeterlikLaboratuvarBilgisiRepository.SelectAll(x => x.BasvuruUid == entity.Uid);
            foreach (ZorunluYeterlikAtamasi item in yeterlikAtamalari)
            {
                dto.YeterlikAtamalari.Add(ZorunluYeterlikAtamasiMapper.Map(item));
            }

            foreach (var item in zorunluYeterlikLaboratuvarBilgisi)
            {
                dto.LaboratuvarListesi.Add(ZorunluYeterlikLaboratuvarBilgisiMapper.Map(item));
            }
            response.Item = dto;
            // The status is Success even when the application has no assignments and no lab info
            // rows.
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Returns the document parameter children of one AnalizYeterlik, selected by
        /// AnalizYeterlikUid equal to request.Uid.
        /// </summary>
        public AnalizYeterlikBelgeParametresiResponse GetAnalizBelgeParametresi(AnalizYeterlikBelgeParametresiRequest request)
        {
            AnalizYeterlikBelgeParametresiResponse response = new AnalizYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var analizYeterlikBelgeParametreleri = _analizYeterlikBelgeParametresiRepository.SelectAll(x => x.AnalizYeterlikUid == request.Uid);

            // NotFound depends only on a null result from the repository. An empty result gives
            // Success with no Items.
            if (analizYeterlikBelgeParametreleri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in analizYeterlikBelgeParametreleri)
            {
                response.Items.Add(AnalizYeterlikBelgeParametresiMapper.Map(item));
            }
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Builds the minimal request that GetZorunluYeterlikResponse needs for a reload: the
        /// application uid and the updater id.
        /// </summary>
        private static ZorunluYeterlikRequest GetZorunluYeterlikRequest(string basvuruUid, int guncelleyen)
        {
            return new ZorunluYeterlikRequest()
            {
                Uid = basvuruUid,
                Guncelleyen = guncelleyen
            };
        }

        /// <summary>
        /// Returns every application with no filter. The request is used only for its base validity
        /// check.
        /// </summary>
        public ZorunluYeterlikResponse GetZorunluYeterlikler(ZorunluYeterlikRequest request)
        {
            ZorunluYeterlikResponse response = new ZorunluYeterlikResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            IQueryable<ZorunluYeterlik> entities = _zorunluYeterlikRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(ZorunluYeterlikMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Reads one test by Uid. It applies the full IsNotValid check, unlike the list methods,
        /// which use IsBaseNotValid.
        /// </summary>
        public ZorunluYeterlikTestiResponse GetZorunluYeterlikTesti(ZorunluYeterlikTestiRequest request)
        {
            ZorunluYeterlikTestiResponse response = new ZorunluYeterlikTestiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            ZorunluYeterlikTesti entity = _zorunluYeterlikTestiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            ZorunluYeterlikTestiDto dto = ZorunluYeterlikTestiMapper.Map(entity);
            response.Item = dto;
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Always inserts a new test, because MapRequest gets null. There is no lookup by
        /// request.Uid, so repeated calls add separate records.
        /// </summary>
        public ZorunluYeterlikTestiResponse AddYeterlikTesti(ZorunluYeterlikTestiRequest request)
        {
            ZorunluYeterlikTestiResponse response = new ZorunluYeterlikTestiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            Laboratuvar laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            // The referenced laboratory must exist. Its uid is put into InnerDescription, so the
            // caller can see which one was missing.
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            var entity = ZorunluYeterlikTestiMapper.MapRequest(request, null, laboratuvar);
            _zorunluYeterlikTestiRepository.Insert(entity, request.Guncelleyen);
            response.Status = _zorunluYeterlikTestiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
                response.Item = ZorunluYeterlikTestiMapper.Map(entity);

            return response;
        }

        /// <summary>
        /// Selects a lab info row for analysis by setting Aktif to true. After that,
        /// DeleteYeterlikAtamasi no longer removes the row.
        /// </summary>
        public ZorunluYeterlikLaboratuvarBilgisiResponse AnalizKaydiSec(ZorunluYeterlikLaboratuvarBilgisiRequest request)
        {
            ZorunluYeterlikLaboratuvarBilgisiResponse response = new ZorunluYeterlikLaboratuvarBilgisiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _zorunluYeterlikLaboratuvarBilgisiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // Only Aktif is changed. Other fields in the request are not copied onto the entity.
            entity.Aktif = true;

            _zorunluYeterlikLaboratuvarBilgisiRepository.Update(entity, request.Guncelleyen);
            response.Status = _zorunluYeterlikLaboratuvarBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
                response.Item = ZorunluYeterlikLaboratuvarBilgisiMapper.Map(entity);

            return response;
        }

        /// <summary>
        /// For each lab info row of one lab and application, creates an AnalizYeterlik. Each row
        /// with the same lab and application that shares its ParametreUid or KapsamUid becomes a
        /// document parameter child. Only laboratuvarUid is checked for uid format, and rows are
        /// not filtered by Aktif.
        /// </summary>
        public ZorunluYeterlikResponse AnalizKaydiOlustur(string laboratuvarUid, string basvuruUid)
        {
            ZorunluYeterlikResponse response = new ZorunluYeterlikResponse();

            if (StringHelper.IsNotUid(laboratuvarUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var zorunluYeterlikLaboratuvarBilgisiList = _zorunluYeterlikLaboratuvarBilgisiRepository.SelectAll(x => x.LaboratuvarUid == laboratuvarUid && x.BasvuruUid == basvuruUid);

            if (zorunluYeterlikLaboratuvarBilgisiList == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in zorunluYeterlikLaboratuvarBilgisiList)
            {
                // The uid is generated here rather than by the database, so the children created
                // below can reference their parent before anything is saved.
                var yeniUid = StringHelper.ToNoDashString(Guid.NewGuid());
                AnalizYeterlik analizYeterlik = AnalizYeterlikMapper.MapString(yeniUid, DateTime.Now, 1, null, entity);
                _analizYeterlikRepository.Insert(analizYeterlik, 1);
                // The outer row always matches itself, so each AnalizYeterlik gets at least one
                // child. Example: rows A and B share a ParametreUid, so both the record made for A
                // and the record made for B get two children, A and B.
                var zyRepoList = _zorunluYeterlikLaboratuvarBilgisiRepository.SelectAll(x => x.BasvuruUid == basvuruUid
                                                                                        && x.LaboratuvarUid == entity.LaboratuvarUid
                                                                                        && (x.ParametreUid == entity.ParametreUid || x.KapsamUid == entity.KapsamUid));
                foreach (var item in zyRepoList)
                {
                    AnalizYeterlikBelgeParametresi belgeParametresi = AnalizYeterlikBelgeParametresiMapper.MapString(
                        uid: StringHelper.ToNoDashString(Guid.NewGuid()),
                        guncelleyen: 1,
                        analizYeterlikUid: yeniUid,
                        analizKayitNumarasi: entity.AnalizKayitNumarasi,
                        dedeksiyonLimit: false,
                        entity: null,
                        laboratuvarBelgeParametresi: item);
                    _analizYeterlikBelgeParametresiRepository.Insert(belgeParametresi, 1);
                }
            }

            // The response status reflects only the AnalizYeterlik save. The result of the
            // children's SaveChanges on the next line is not used.
            response.Status = _analizYeterlikRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            _analizYeterlikBelgeParametresiRepository.SaveChanges();

            return response;
        }

        /// <summary>
        /// Lists every analysis record, most recently updated first, by GuncellemeTarihi.
        /// </summary>
        public AnalizYeterlikResponse GetAnalizYeterlikler(AnalizYeterlikRequest request)
        {
            AnalizYeterlikResponse response = new AnalizYeterlikResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _analizYeterlikRepository.SelectAll().OrderByDescending(x => x.GuncellemeTarihi);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(AnalizYeterlikMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        public AnalizYeterlikResponse GetAnalizYeterlik(AnalizYeterlikRequest request)
        {
            return GetAnalizYeterlikResponse(request);
        }

        /// <summary>
        /// Reads one analysis record by Uid. It uses the stricter IsNotValid check, unlike the list
        /// method.
        /// </summary>
        private AnalizYeterlikResponse GetAnalizYeterlikResponse(AnalizYeterlikRequest request)
        {
            AnalizYeterlikResponse response = new AnalizYeterlikResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            AnalizYeterlik entity = _analizYeterlikRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            AnalizYeterlikDto dto = AnalizYeterlikMapper.Map(entity);
            response.Item = dto;
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Builds the assignment number from the prefix "AN-", a fixed literal segment, the current
        /// year and the day of the month. The month is not included and the day is not zero-padded,
        /// so a call on the ninth day of a month yields a value ending in "/9".
        /// </summary>
        private void AtamaNumarasiOlustur(ZorunluYeterlik entity)
        {
            entity.AtamaNumarasi = $"AN-{"06"}/{ DateTime.Today.Year}/{DateTime.Today.Day}";
        }
    }
}
