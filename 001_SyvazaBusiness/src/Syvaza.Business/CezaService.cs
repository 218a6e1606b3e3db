/*
 * Implements ICezaService on top of injected repositories. It creates, updates, deletes and reads
 * CezaKonusu and CezaTuru records, maintains CezaBasvurusu records together with their child
 * CezaBasvurusuPuani rows, and lists the Denetim and DenetimBulgusu records a basvuru can be
 * linked to. Every public method builds a fresh response and returns InvalidRequest early when its
 * validation check fails. Otherwise it resolves entities and related entities by Uid, stages
 * changes on a repository and turns the bool from SaveChanges into Success or InvalidDatabase.
 * DTOs are mapped only after a successful save or lookup. The private helpers MapCezaBasvurusu and
 * Puanlar are shared by the CezaBasvurusu methods, and the repositories are the only state kept.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvaza.Business
{
    public class CezaService : ICezaService
    {
        //== fields
        private readonly CezaKonusuRepository _cezaKonusuRepository;
        private readonly CezaTuruRepository _cezaTuruRepository;
        private readonly CezaBasvurusuRepository _cezaBasvurusuRepository;
        private readonly CezaBasvurusuPuaniRepository _cezaBasvurusuPuaniRepository;
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly KullaniciRepository _kullaniciRepository;
        private readonly GrupRepository _grupRepository;
        private readonly DenetimRepository _denetimRepository;
        private readonly DenetimBulgusuRepository _denetimBulgusuRepository;
        //== ctor
        public CezaService(CezaKonusuRepository cezaKonusuRepository, CezaTuruRepository cezaTuruRepository, CezaBasvurusuRepository cezaBasvurusuRepository,
            CezaBasvurusuPuaniRepository cezaBasvurusuPuaniRepository, LaboratuvarRepository laboratuvarRepository, KullaniciRepository kullaniciRepository,
            GrupRepository grupRepository, DenetimRepository denetimRepository, DenetimBulgusuRepository denetimBulgusuRepository)
        {
            // Only the constructor assigns these readonly repositories, so every method works
            // against the same instances for the service's lifetime.
            _cezaKonusuRepository = cezaKonusuRepository;
            _cezaTuruRepository = cezaTuruRepository;
            _cezaBasvurusuRepository = cezaBasvurusuRepository;
            _cezaBasvurusuPuaniRepository = cezaBasvurusuPuaniRepository;
            _laboratuvarRepository = laboratuvarRepository;
            _kullaniciRepository = kullaniciRepository;
            _grupRepository = grupRepository;
            _denetimRepository = denetimRepository;
            _denetimBulgusuRepository = denetimBulgusuRepository;
        }
        //== Ceza konusu
        public CezaKonusuResponse AddCezaKonusu(CezaKonusuRequest request)
        {
            var response = new CezaKonusuResponse();

            // Add and update run the full IsNotValid check, delete and single reads use
            // IsBaseNotValidToManipulate, and list reads use IsBaseNotValid; the rules themselves
            // live in the request types.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = CezaKonusuMapper.MapRequest(request);
            // request.Guncelleyen goes along with each Insert and Update call; the outcome is
            // decided by the bool that SaveChanges returns next, not by Insert itself.
            _cezaKonusuRepository.Insert(entity, request.Guncelleyen);

            response.Status = _cezaKonusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                // Item is set only after a successful save, so a caller seeing InvalidDatabase
                // gets a status and no Item.
                response.Item = CezaKonusuMapper.Map(entity);
            }
            return response;
        }
        public CezaKonusuResponse UpdateCezaKonusu(CezaKonusuRequest request)
        {
            var response = new CezaKonusuResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The lookup is by Uid only; a missing row gives NotFound before any field is touched,
            // and MapRequest then copies the request onto the loaded entity in place.
            var entity = _cezaKonusuRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            CezaKonusuMapper.MapRequest(request, entity);
            _cezaKonusuRepository.Update(entity, request.Guncelleyen);

            response.Status = _cezaKonusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = CezaKonusuMapper.Map(entity);
            }
            return response;
        }
        public CezaKonusuResponse DeleteCezaKonusu(CezaKonusuRequest request)
        {
            var response = new CezaKonusuResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Delete works by predicate with no prior lookup, so an unknown Uid is not reported as
            // NotFound; the status comes only from SaveChanges.
            _cezaKonusuRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _cezaKonusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }
        public CezaKonusuResponse GetCezaKonusu(CezaKonusuRequest request)
        {
            var response = new CezaKonusuResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _cezaKonusuRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = CezaKonusuMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }
        public CezaKonusuResponse GetCezaKonulari(CezaKonusuRequest request)
        {
            var response = new CezaKonusuResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // All records are returned unfiltered; an empty result still yields Success with an
            // empty Items list, and only a null result gives NotFound.
            var entities = _cezaKonusuRepository.SelectAll();

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(CezaKonusuMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        //== Ceza türü
        public CezaTuruResponse AddCezaTuru(CezaTuruRequest request)
        {
            var response = new CezaTuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // A CezaTuru must point at an existing CezaKonusu; when that lookup fails nothing is
            // inserted, and the response carries InvalidRelatedEntity with an InnerDescription
            // ending in the missing uid.
            var cezaKonusu = _cezaKonusuRepository.SelectFirst(x => x.Uid == request.CezaKonusuUid);

            if (cezaKonusu == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Ceza Konusu Bulunamadı > " + request.CezaKonusuUid;
                return response;
            }

            // Passing null as the target makes the mapper return a new entity, which is then
            // inserted; UpdateCezaTuru passes the loaded entity instead.
            var entity = CezaTuruMapper.MapRequest(request, null, cezaKonusu);
            _cezaTuruRepository.Insert(entity, request.Guncelleyen);

            response.Status = _cezaTuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = CezaTuruMapper.Map(entity);
            }
            return response;
        }
        public CezaTuruResponse UpdateCezaTuru(CezaTuruRequest request)
        {
            var response = new CezaTuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _cezaTuruRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // The parent CezaKonusu is resolved again on update, so a type can be moved to another
            // konu; the type's NotFound is checked first, so it wins when both are missing.
            var cezaKonusu = _cezaKonusuRepository.SelectFirst(x => x.Uid == request.CezaKonusuUid);

            if (cezaKonusu == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Ceza Konusu Bulunamadı > " + request.CezaKonusuUid;
                return response;
            }

            CezaTuruMapper.MapRequest(request, entity, cezaKonusu);
            _cezaTuruRepository.Update(entity, request.Guncelleyen);

            response.Status = _cezaTuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = CezaTuruMapper.Map(entity);
            }
            return response;
        }
        public CezaTuruResponse DeleteCezaTuru(CezaTuruRequest request)
        {
            var response = new CezaTuruResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _cezaTuruRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _cezaTuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }
        public CezaTuruResponse GetCezaTuru(CezaTuruRequest request)
        {
            var response = new CezaTuruResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _cezaTuruRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = CezaTuruMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }
        public CezaTuruResponse GetCezaTurleri(CezaTuruRequest request)
        {
            var response = new CezaTuruResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            //== konusu verildiyse o konunun türleri
            var entities = StringHelper.IsUid(request.CezaKonusuUid)
                ? _cezaTuruRepository.SelectAll(x => x.CezaKonusuUid == request.CezaKonusuUid)
                : _cezaTuruRepository.SelectAll();

            // A CezaKonusuUid that fails IsUid lists every type instead of returning
            // InvalidRequest; a null result becomes NotFound, while an empty one becomes Success
            // with no Items.
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(CezaTuruMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        //== Ceza başvurusu
        public CezaBasvurusuResponse AddOrUpdateCezaBasvurusu(CezaBasvurusuRequest request)
        {
            var response = new CezaBasvurusuResponse();

            // Full validation applies here, unlike UpdateCezaBasvurusu, which only runs
            // IsBaseNotValidToManipulate.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The laboratuvar is required here; without it nothing is written, and the response is
            // InvalidRelatedEntity with the missing uid in InnerDescription.
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            // Insert or update is chosen by whether a record with request.Uid exists: an unknown
            // Uid takes the insert branch with a new entity from MapCezaBasvurusu, and a known one
            // is overwritten in place.
            var entity = _cezaBasvurusuRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                entity = MapCezaBasvurusu(request, null, laboratuvar);
                _cezaBasvurusuRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                MapCezaBasvurusu(request, entity, laboratuvar);
                _cezaBasvurusuRepository.Update(entity, request.Guncelleyen);
            }

            response.Status = _cezaBasvurusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // The header is saved before any puan row is touched, so a failed header save returns
            // with the stored puan rows unchanged.
            if (!response.Status.IsSuccess)
            {
                return response;
            }

            //== puanlar: önceki liste silinip gelen liste yazılır
            _cezaBasvurusuPuaniRepository.Delete(x => x.CezaBasvurusuUid == request.Uid);

            // Inserted rows are also collected here so the response can be built from them without
            // reading the puan table again.
            var puanlar = new List<CezaBasvurusuPuani>();
            foreach (var dto in request.CezaPuanlari)
            {
                // Either lookup may return null, and the row is still inserted, only without the
                // matching Id, Uid and name fields; the CezaPuaniUid is resolved against the
                // CezaTuru repository.
                var cezaKonusu = _cezaKonusuRepository.SelectFirst(x => x.Uid == dto.CezaKonusuUid);
                var cezaTuru = _cezaTuruRepository.SelectFirst(x => x.Uid == dto.CezaPuaniUid);

                // Each row gets a new dash-free Guid as its Uid, so resubmitting the same list
                // replaces the earlier rows with rows under new uids. CezaSonucuTuru stores the
                // DisplayName of the CezaTurleri value, and an id of 0 or below stores
                // string.Empty.
                var puan = new CezaBasvurusuPuani
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                    Aciklama = dto.Aciklama,
                    CezaBasvurusuId = entity.Id,
                    CezaBasvurusuUid = entity.Uid,
                    CezaSonucuTuruId = dto.CezaSonucuTuruId,
                    CezaSonucuTuru = dto.CezaSonucuTuruId > 0 ? Enumeration.FromValue<CezaTurleri>(dto.CezaSonucuTuruId).DisplayName : string.Empty,
                    Puan = dto.Puan
                };

                if (cezaKonusu != null)
                {
                    puan.CezaKonusuId = cezaKonusu.Id;
                    puan.CezaKonusuUid = cezaKonusu.Uid;
                    puan.CezaKonusu = cezaKonusu.Ad;
                }

                if (cezaTuru != null)
                {
                    puan.CezaPuaniId = cezaTuru.Id;
                    puan.CezaPuaniUid = cezaTuru.Uid;
                    puan.CezaPuani = cezaTuru.Ad;
                }

                _cezaBasvurusuPuaniRepository.Insert(puan, request.Guncelleyen);
                puanlar.Add(puan);
            }

            // With an empty CezaPuanlari list the delete above still runs, so this save leaves the
            // basvuru with no puan rows.
            response.Status = _cezaBasvurusuPuaniRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                // Item pairs the saved header with the rows just inserted, each mapped through
                // CezaBasvurusuPuaniMapper.
                response.Item = CezaBasvurusuMapper.Map(entity, puanlar.Select(CezaBasvurusuPuaniMapper.Map).ToList());
            }
            return response;
        }
        public CezaBasvurusuResponse UpdateCezaBasvurusu(CezaBasvurusuRequest request)
        {
            var response = new CezaBasvurusuResponse();

            // This path uses the lighter IsBaseNotValidToManipulate check rather than the full
            // IsNotValid used by AddOrUpdateCezaBasvurusu.
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _cezaBasvurusuRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // No InvalidRelatedEntity check is made here; whatever the laboratuvar lookup returns,
            // null included, goes straight to MapCezaBasvurusu.
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            MapCezaBasvurusu(request, entity, laboratuvar);
            _cezaBasvurusuRepository.Update(entity, request.Guncelleyen);

            response.Status = _cezaBasvurusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                // Puan rows are not rewritten on this path; the response reloads the stored rows
                // through Puanlar.
                response.Item = CezaBasvurusuMapper.Map(entity, Puanlar(entity.Uid));
            }
            return response;
        }
        public CezaBasvurusuResponse DeleteCezaBasvurusu(CezaBasvurusuRequest request)
        {
            var response = new CezaBasvurusuResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Child puan rows are deleted first, by CezaBasvurusuUid, and then the header by Uid;
            // the status comes only from the basvuru repository's SaveChanges.
            _cezaBasvurusuPuaniRepository.Delete(x => x.CezaBasvurusuUid == request.Uid);
            _cezaBasvurusuRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _cezaBasvurusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }
        public CezaBasvurusuResponse GetCezaBasvurusu(CezaBasvurusuRequest request)
        {
            var response = new CezaBasvurusuResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _cezaBasvurusuRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // The single read includes the puan rows, while the list read below leaves them out.
            response.Item = CezaBasvurusuMapper.Map(entity, Puanlar(entity.Uid));
            response.Status = ResponseStatus.Success;
            return response;
        }
        public CezaBasvurusuResponse GetCezaBasvurulari(CezaBasvurusuRequest request)
        {
            var response = new CezaBasvurusuResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // With a valid LaboratuvarUid the list is filtered to that laboratuvar and sorted
            // newest BasvuruTarihi first; otherwise every record comes back in the order SelectAll
            // returns it.
            var entities = StringHelper.IsUid(request.LaboratuvarUid)
                ? _cezaBasvurusuRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid).OrderByDescending(x => x.BasvuruTarihi)
                : _cezaBasvurusuRepository.SelectAll();

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                // Null is passed for the puan list, so list items carry no puan rows;
                // GetCezaBasvurusu or GetCezaBasvurusuPuani supply them.
                response.Items.Add(CezaBasvurusuMapper.Map(entity, null));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        //== Ceza puanları
        public CezaIslemPuaniResponse CezaBasvurusuKontrol(string laboratuvarUid, string cezaPuaniUid)
        {
            // Returns the puan rows a laboratuvar already holds for one CezaPuaniUid, across all
            // of its basvurular; only laboratuvarUid is validated, and cezaPuaniUid is compared
            // exactly as given.
            var response = new CezaIslemPuaniResponse();

            if (StringHelper.IsNotUid(laboratuvarUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            //== laboratuvarın aynı ceza türünden daha önce aldığı puanlar
            var basvurular = _cezaBasvurusuRepository.SelectAll(x => x.LaboratuvarUid == laboratuvarUid).Select(x => x.Uid).ToList();
            // The basvuru uids are materialized with ToList first and then matched with Contains.
            // For example, a lab with basvurular A and B, holding row A1 for puani X and row B1
            // for puani Y, returns only A1 when queried with X. No match gives Success with empty
            // Items.
            var puanlar = _cezaBasvurusuPuaniRepository.SelectAll(x => basvurular.Contains(x.CezaBasvurusuUid) && x.CezaPuaniUid == cezaPuaniUid);

            foreach (var puan in puanlar)
            {
                response.Items.Add(CezaBasvurusuPuaniMapper.Map(puan));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        public CezaIslemPuaniResponse GetCezaBasvurusuPuani(CezaIslemPuaniRequest request)
        {
            var response = new CezaIslemPuaniResponse();

            // A well-formed but unknown CezaBasvurusuUid is not an error: Puanlar finds no rows,
            // and the response is Success with empty Items.
            if (request.IsBaseNotValid() || StringHelper.IsNotUid(request.CezaBasvurusuUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            response.Items.AddRange(Puanlar(request.CezaBasvurusuUid));
            response.Status = ResponseStatus.Success;
            return response;
        }
        //== Ceza başvurusuna seçilecek denetimler ve yaptırım bulguları
        public DenetimResponse GetDenetimForCezaBasvurusu(DenetimRequest request)
        {
            var response = new DenetimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Only denetims whose status equals IncelemeDenetimStatusu.TamamlandiCeza are offered;
            // a valid LaboratuvarUid limits them to that laboratuvar, and an invalid one lists
            // denetims of all laboratuvars.
            var cezali = IncelemeDenetimStatusu.TamamlandiCeza.Value;
            var entities = StringHelper.IsUid(request.LaboratuvarUid)
                ? _denetimRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.IncelemeDenetimStatusuId == cezali)
                : _denetimRepository.SelectAll(x => x.IncelemeDenetimStatusuId == cezali);

            foreach (var entity in entities)
            {
                response.Items.Add(DenetimMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        public DenetimBulgusuResponse GetDenetimForCezaPuani(DenetimBulgusuRequest request)
        {
            var response = new DenetimBulgusuResponse();

            if (request.IsBaseNotValid() || StringHelper.IsNotUid(request.DenetimUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Only bulgular of type BulguTipi.Yaptirim under the given DenetimUid are returned; a
            // DenetimUid that fails IsUid has already been rejected above.
            var yaptirim = BulguTipi.Yaptirim.Value;
            var entities = _denetimBulgusuRepository.SelectAll(x => x.DenetimUid == request.DenetimUid && x.BulguTipiId == yaptirim);

            foreach (var entity in entities)
            {
                response.Items.Add(DenetimBulgusuMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        //== yardımcılar
        private CezaBasvurusu MapCezaBasvurusu(CezaBasvurusuRequest request, CezaBasvurusu entity, Laboratuvar laboratuvar)
        {
            // Each of these lookups may return null and is passed to the mapper as is; only the
            // kullanici result is handled in this method.
            var sikayetiBildirenMudurluk = _grupRepository.SelectFirst(x => x.Uid == request.SikayetiBildirenIlMudurluguUid);
            var sikayetiBildirenLaboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.SikayetiBildirenLaboratuvarUid);
            var denetim = _denetimRepository.SelectFirst(x => x.Uid == request.DenetimNumarasiUid);
            var kullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.KullaniciUid);

            // The entity is reassigned because, given a null entity, the mapper returns a new
            // instance, and the insert path in AddOrUpdateCezaBasvurusu inserts that returned
            // instance.
            entity = CezaBasvurusuMapper.MapRequest(request, entity, laboratuvar, sikayetiBildirenMudurluk, sikayetiBildirenLaboratuvar, denetim);

            if (kullanici != null)
            {
                entity.KullaniciId = kullanici.Id;
                entity.KullaniciUid = kullanici.Uid;
                // Kullanici fields are written only when the user exists, and the display name
                // joins Ad and Soyad with one space; for example, Ad "A" and Soyad "B" give "A B".
                entity.Kullanici = kullanici.Ad + " " + kullanici.Soyad;
            }
            return entity;
        }
        private List<CezaBasvurusuPuaniDto> Puanlar(string cezaBasvurusuUid)
        {
            // Rows are loaded with ToList before mapping, so CezaBasvurusuPuaniMapper.Map runs in
            // memory; an unknown uid yields an empty list.
            return _cezaBasvurusuPuaniRepository.SelectAll(x => x.CezaBasvurusuUid == cezaBasvurusuUid).ToList().Select(CezaBasvurusuPuaniMapper.Map).ToList();
        }
    }
}
