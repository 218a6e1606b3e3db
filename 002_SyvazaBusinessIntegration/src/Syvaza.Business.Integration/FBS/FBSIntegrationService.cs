/*
 * Checks a user's session against a remote security web service and keeps the local user table and
 * facility records in step with it, and also fetches facility details from remote facility
 * services. ControlFBSUser validates an access ticket, reads the user's first role, loads their
 * profile, then either inserts a new local Kullanici with a group membership or refreshes an
 * existing one. In that refresh it moves every row held under the user's old facility id to the id
 * the deduplication service returns, and AddLog records each move. The GetTesisBilgileri methods
 * query the facility service by CKN or tax number, or query the Firma client with stored
 * credentials, and map the results through TesisMapper.
 */
using Syvaza.Business.Integration.GuvenlikService;
using Syvaza.Business.Integration.KullaniciService;
using Syvaza.Business.Integration.LogService;
using Syvaza.Business.Integration.tr.gov.cevre.online.tesis;
using Syvaza.Business.Mappers;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvaza.Business.Integration.FBS
{
    /// <summary>
    /// All state is injected repositories, constants and a static logger, so ControlFBSUser reads
    /// only its argument and the remote and database results; any state it leaves behind is in the
    /// database.
    /// </summary>
    public class FBSIntegrationService : IFBSIntegrationService
    {
        /// <summary>
        /// Static so that the static AddLog can write its own failures to the same logger as the
        /// instance methods.
        /// </summary>
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The user, group and group-membership repositories serve the login checks in
        /// ControlFBSUser. The Basvuru, Emisyon, GurultuTitresim, Imisyon, Kaynak, Laboratuvar and
        /// Numune repositories are used when a user's facility id changes and their rows must
        /// follow it.
        /// </summary>
        readonly KullaniciRepository _kullaniciRepository;
        readonly GrupRepository _grupRepository;
        readonly GrupKullanicilariRepository _grupKullanicilariRepository;
        readonly BasvuruRepository _basvuruRepository;
        readonly AnalizOlcumRepository _analizOlcumRepository;
        readonly BildirimRepository _bildirimRepository;
        readonly DenetimEmisyonImisyonRepository _denetimEmisyonImisyonRepository;
        readonly EmisyonRepository _emisyonRepository;
        readonly GurultuTitresimRepository _gurultuTitresimRepository;
        readonly ImisyonRepository _imisyonRepository;
        readonly KaynakRepository _kaynakRepository;
        readonly LaboratuvarRepository _laboratuvarRepository;
        readonly NumuneRepository _numuneRepository;

        /// <summary>
        /// These credentials are passed on each Firma call in the two methods that end in Old.
        /// </summary>
        private const string KullaniciAdi = "<username>";
        private const string Sifre = "<password>";
        /// <summary>
        /// The key and application id go into getSessionInfo; uygulamaId is also stamped on every
        /// entry that AddLog sends.
        /// </summary>
        private const string secretKey = "<secret-key>";
        private const long uygulamaId = 18;
        /// <summary>
        /// Stores each injected repository as given; no method here creates or disposes them.
        /// </summary>
        public FBSIntegrationService(
            KullaniciRepository kullaniciRepository,
            GrupRepository grupRepository,
            GrupKullanicilariRepository grupKullanicilariRepository,
            BasvuruRepository basvuruRepository,
            AnalizOlcumRepository analizOlcumRepository,
            BildirimRepository bildirimRepository,
            DenetimEmisyonImisyonRepository denetimEmisyonImisyonRepository,
            EmisyonRepository emisyonRepository,
            GurultuTitresimRepository gurultuTitresimRepository,
            ImisyonRepository imisyonRepository,
            KaynakRepository kaynakRepository,
            LaboratuvarRepository laboratuvarRepository,
            NumuneRepository numuneRepository
        )
        {
            _kullaniciRepository = kullaniciRepository;
            _grupRepository = grupRepository;
            _grupKullanicilariRepository = grupKullanicilariRepository;
            _basvuruRepository = basvuruRepository;
            _analizOlcumRepository = analizOlcumRepository;
            _bildirimRepository = bildirimRepository;
            _denetimEmisyonImisyonRepository = denetimEmisyonImisyonRepository;
            _emisyonRepository = emisyonRepository;
            _gurultuTitresimRepository = gurultuTitresimRepository;
            _imisyonRepository = imisyonRepository;
            _kaynakRepository = kaynakRepository;
            _laboratuvarRepository = laboratuvarRepository;
            _numuneRepository = numuneRepository;
        }

        /// <summary>
        /// Returns the FBS user id as a string when the user passes every check. It returns null
        /// when a remote call throws, and an empty string when the session is rejected, the role is
        /// not accepted or the user profile is missing. A new user gets the id from the role
        /// service, and an existing user gets the FBSKullaniciId stored locally.
        /// </summary>
        public string ControlFBSUser(string erisimBileti)
        {
            string response = "";
            string grupAdi = "";

            // Only these role ids let a user in; the if/else chain below maps 3201, 3202 and
            // 3203/3204 to three groups, so any other id ends in the "yetki yok" branch.
            IEnumerable<long> yetkiliRol = new List<long> {
                3201,
                3202,
                3203,
                3204
            };

            // The same header, with its send time captured once here, is reused for both
            // security-service calls, getSessionInfo and getUserRole.
            GuvenlikService.headerInput headerInput = new GuvenlikService.headerInput
            {
                gonderenBirim = "ELAB",
                hedefBirim = "ECBS",
                gonderimZamani = DateTime.Now,
                oncelik = 1,
                versiyon = 1,
                bildirimId = "1",
                mesajId = "1"
            };
            resultOturum res = new resultOturum();
            // The caller's access ticket is sent as the authorization code together with this
            // application's key and id; the service answers with the session owner.
            getSessionInfo getSessionInfo = new getSessionInfo
            {
                gizliAnahtar = secretKey,
                uygulamaId = uygulamaId,
                yetkilendirmeKodu = erisimBileti
            };
            _logger.Info("get session info ya gidiyor");
            try
            {
                // A new client is opened and disposed for each remote call through using, so no
                // connection outlives a single request.
                using (var service = new guvenlik_pttClient())
                {
                    service.getSessionInfo(headerInput, getSessionInfo, out res);
                }
            }
            catch (Exception ex)
            {
                // A thrown exception ends the method with null, which lets callers tell a
                // transport error apart from the empty string returned for an ended session.
                _logger.Error("oturum bilgisi çekilirken hata oluştu => " + ex.Message);
                response = null;
                return response;
            }
            // Read before the success check but used only inside the success branch.
            oturum oturum = res.guvenlikList;

            #region servisten oturum bilgisi geldiyse
            // GetValueOrDefault makes a missing sonucDurum count as failure, so the ended-session
            // branch is taken.
            if (res.islemSonuc.sonucDurum.GetValueOrDefault() == true)
            {
                // The session's kaynakId later becomes the TesisId of a newly inserted user, with
                // 0 used when it is null.
                long? kaynakTuru = oturum.kaynakTipi;
                long? tesisId = oturum.kaynakId;
                // Stays 0 only for roles outside the accepted list, and those never reach the code
                // that uses it.
                int yetkiKodu = 0;

                // Asks for the roles of the session's user within the session's application,
                // taking the first page of ten records.
                GuvenlikService.getAllByPagingInput getAllByPing = new GuvenlikService.getAllByPagingInput();
                GuvenlikService.filter filterKullaniciId = new GuvenlikService.filter
                {
                    key = "KullaniciId",
                    value = oturum.kullaniciId.ToString()
                };
                GuvenlikService.filter filterUygulamaId = new GuvenlikService.filter
                {
                    key = "UygulamaId",
                    value = oturum.uygulamaId.ToString()
                };
                GuvenlikService.filter[] filterList = new GuvenlikService.filter[2];
                filterList[0] = filterKullaniciId;
                filterList[1] = filterUygulamaId;
                getAllByPing.filterList = filterList;
                getAllByPing.firstRecord = 1;
                getAllByPing.firstRecordSpecified = true;
                getAllByPing.pageSize = 10;
                getAllByPing.pageSizeSpecified = true;
                _logger.Info("rol bilgisine gidiyor");
                resultRolBilgi resrolBilgilerresult = null;
                try
                {
                    using (var service = new guvenlik_pttClient())
                    {
                        service.getUserRole(headerInput, getAllByPing, out resrolBilgilerresult);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("rol bilgisi çekilirken hata oluştu => " + ex.Message);
                    response = null;
                    return response;
                }
                // Only the first role record is considered. A null list leaves rol at 0, which is
                // not in yetkiliRol, so the user is refused.
                long rol = 0;
                if (resrolBilgilerresult.guvenlikList != null)
                    rol = resrolBilgilerresult.guvenlikList[0].rolId;

                // Example: rol 3204 gives the Laboratuvar authority code and the group name
                // "Laboratuvar"; rol 3202 gives Tasra and "Taşra".
                if (rol == 3201)
                {
                    yetkiKodu = (int)YetkiKodu.Merkez;
                    grupAdi = "Merkez";
                }
                else if (rol == 3202)
                {
                    yetkiKodu = (int)YetkiKodu.Tasra;
                    grupAdi = "Taşra";
                }
                else if (rol == 3203 || rol == 3204)
                {
                    yetkiKodu = (int)YetkiKodu.Laboratuvar;
                    grupAdi = "Laboratuvar";
                }

                // The user id comes from the role record rather than the session object, and it is
                // the value returned for a new user.
                if (yetkiliRol.Contains(rol))
                {
                    // servisten gelen kullanıcı bilgisi
                    long userId = resrolBilgilerresult.guvenlikList[0].kullaniciId;

                    // The user service has its own generated header type, so the same field values
                    // are copied into a new instance.
                    KullaniciService.headerInput headerInputkullanici = new KullaniciService.headerInput
                    {
                        gonderenBirim = "ELAB",
                        hedefBirim = "ECBS",
                        gonderimZamani = DateTime.Now,
                        oncelik = 1,
                        versiyon = 1,
                        bildirimId = "1",
                        mesajId = "1"
                    };
                    KullaniciService.getByIdInput getByIdInput = new KullaniciService.getByIdInput
                    {
                        id = userId
                    };
                    KullaniciService.result getByIdInputresult = null;
                    _logger.Info("kullanıcı bilgilerini almaya gidiyor");
                    try
                    {
                        using (var service = new kullanici_pttClient())
                        {
                            service.getById(headerInputkullanici, getByIdInput, out getByIdInputresult);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("kullanıcı detay bilgisi çekilirken hata oluştu => " + ex.Message);
                        response = null;
                        return response;
                    }
                    // A null list or an empty list both give a null user, which leads to the
                    // "Servisten gelen kullanıcı bilgisi boş" branch and an empty-string result.
                    KullaniciService.kullanici kullanici = getByIdInputresult.kullaniciList != null ? getByIdInputresult.kullaniciList.FirstOrDefault() : null;
                    // Both a user record and an explicit success flag are required before any
                    // local lookup or write happens.
                    if (kullanici != null && getByIdInputresult.islemSonuc != null && getByIdInputresult.islemSonuc.sonucDurum.GetValueOrDefault() == true)
                    {
                        _logger.Info("kullanıcı bilgilerini başarılı geldi, kullanıcı bizde bulunacak");
                        // The person id from the remote profile is the key that matches the local
                        // TCNO column.
                        string tckno = kullanici.kisiId.ToString();
                        // Starts as a non-null instance; only a null result from SelectFirst sends
                        // control to the insert branch.
                        Kullanici kullaniciDB = new Kullanici();
                        try
                        {
                            if (!string.IsNullOrEmpty(kullanici.kisiId.ToString()))
                                kullaniciDB = _kullaniciRepository.SelectFirst(x => x.TCNO == tckno);
                            else
                                response = null;
                        }
                        catch (Exception ex)
                        {
                            _logger.Error("kullanıcı bizim db den çekilirken hata ==> " + ex.Message);
                            response = null;
                        }
                        // No local user with this TCNO exists, so one is created from the remote
                        // profile.
                        if (kullaniciDB == null)
                        {
                            _logger.Info("yeni kullanıcı");
                            // Set before the insert, so the remote user id is returned even if
                            // SaveChanges reports failure.
                            response = userId.ToString();
                            _logger.Info("bu kullanıcı bizde yok insert edilecek");
                            // yeni kullanıcı ekleme
                            KullaniciRequest kullaniciRequest = new KullaniciRequest();
                            // Each new user gets a fresh GUID-based Uid, which is used again below
                            // to re-read the saved row.
                            kullaniciRequest.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
                            kullaniciRequest.Ad = kullanici.adi;
                            kullaniciRequest.Soyad = kullanici.soyadi;
                            kullaniciRequest.FBSKullaniciId = userId;
                            kullaniciRequest.KullaniciAdi = kullanici.username;
                            // The authority code chosen from the role becomes the user's
                            // organisation id.
                            kullaniciRequest.KullaniciTeskilatId = yetkiKodu;
                            // A session without kaynakId stores facility id 0.
                            kullaniciRequest.TesisId = tesisId.HasValue ? tesisId.GetValueOrDefault() : 0;
                            kullaniciRequest.TCNO = kullanici.kisiId.ToString();
                            kullaniciRequest.Aktif = true;
                            // Updater id 1 is passed to both Insert calls in this branch.
                            kullaniciRequest.Guncelleyen = 1;
                            kullaniciRequest.IlId = kullanici.ilId;

                            // The mapper is given null as its second argument, so a new entity is
                            // built rather than an existing one updated.
                            kullaniciDB = KullaniciMapper.MapRequest(kullaniciRequest, null);
                            _kullaniciRepository.Insert(kullaniciDB, kullaniciRequest.Guncelleyen);
                            // The group membership is written only when the user row was saved.
                            var result = _kullaniciRepository.SaveChanges();
                            if (result)
                            {
                                // Recomputes the group name from yetkiKodu; for the three roles
                                // mapped above this gives the same name already set.
                                if (yetkiKodu == (int)YetkiKodu.Merkez)
                                {
                                    grupAdi = "Merkez";
                                }
                                else if (yetkiKodu == (int)YetkiKodu.Tasra)
                                {
                                    grupAdi = "Taşra";
                                }
                                else if (yetkiKodu == (int)YetkiKodu.Laboratuvar || yetkiKodu == (int)YetkiKodu.LaboratuvarAdmin)
                                {
                                    grupAdi = "Laboratuvar";
                                }

                                // The membership gets its own new Uid and starts active.
                                GrupKullanicilariRequest grupKullanicilariRequest = new GrupKullanicilariRequest();
                                grupKullanicilariRequest.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
                                grupKullanicilariRequest.Aktif = true;

                                // The group is found by its display name. The user is re-read by
                                // Uid so the membership points at the row that was just saved.
                                Grup grup = _grupRepository.SelectFirst(x => x.Ad == grupAdi);
                                Kullanici kullaniciExist = _kullaniciRepository.SelectFirst(x => x.Uid == kullaniciDB.Uid);

                                GrupKullanicilari entity = GrupKullanicilariMapper.MapRequest(grupKullanicilariRequest, null, grup, kullaniciExist);
                                // Marks this membership as one created automatically at login
                                // rather than by hand.
                                entity.IsSystem = true;
                                _grupKullanicilariRepository.Insert(entity, kullaniciRequest.Guncelleyen);
                                _grupKullanicilariRepository.SaveChanges();
                            }
                            else
                            {
                                _logger.Info("Servisten gelen kullanıcı bilgisi boş");
                            }
                        }
                        else
                        {
                            _logger.Info("kullanıcı bizde bulundu");
                            // An existing user's stored FBSKullaniciId is returned, not the id the
                            // role service gave.
                            response = kullaniciDB.FBSKullaniciId.ToString();

                            // kullanıcı güncelleme
                            #region tekillestirme servisinden çevre kimlik numarası çekilir

                            TekillestirmeService.headerInput tekillestirmeheaderInput = new TekillestirmeService.headerInput
                            {
                                gonderenBirim = "ELAB",
                                hedefBirim = "ECBS",
                                gonderimZamani = DateTime.Now,
                                oncelik = 1,
                                versiyon = 1,
                                bildirimId = "1",
                                mesajId = "1"
                            };
                            // The user's current facility id is sent as the old id, so the
                            // deduplication service can report the facility it now belongs to.
                            TekillestirmeService.getTesisByEskiIdInput tesisinput = new TekillestirmeService.getTesisByEskiIdInput
                            {
                                tesisId = kullaniciDB.TesisId
                            };
                            TekillestirmeService.result teskillestirme = null;
                            try
                            {
                                // A failure here ends the method with null even though the user
                                // was found locally.
                                using (var service = new TekillestirmeService.tekillestirme_pttClient())
                                {
                                    service.getTesisByEskiId(tekillestirmeheaderInput, tesisinput, out teskillestirme);
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.Error("tekilleştirme bilgisi çekilirken hata oluştu => " + ex.Message);
                                response = null;
                                return response;
                            }
                            // Nothing is changed unless the call succeeded and listed merged
                            // facilities; only the first one is used.
                            if (teskillestirme.islemSonuc.sonucDurum.GetValueOrDefault() == true)
                            {
                                if (teskillestirme.birlestirilenTesisler != null)
                                {
                                    TekillestirmeService.tesis tesis = teskillestirme.birlestirilenTesisler[0];
                                    // The old id is kept before the user row is overwritten so the
                                    // queries below still find rows filed under it.
                                    var eskiTesisId = kullaniciDB.TesisId;

                                    kullaniciDB.Ad = kullanici.adi;
                                    kullaniciDB.Soyad = kullanici.soyadi;
                                    // The merged facility's environment id number, converted with
                                    // Convert.ToInt64, becomes the user's new facility id; the
                                    // name fields are refreshed from the remote profile at the
                                    // same time.
                                    kullaniciDB.TesisId = Convert.ToInt64(tesis.cevreKimlikNo);
                                    _kullaniciRepository.Update(kullaniciDB, 1);
                                    _kullaniciRepository.SaveChanges();
                                    // Each matching row is updated and saved one at a time, so a
                                    // failure part way leaves earlier rows already moved. Example:
                                    // old id 500 and CKN "12345" move every Basvuru under 500 to
                                    // 12345, and each move is logged as "Eski TesisId: 500 ///
                                    // Yeni CKN: 12345 /// Güncelleyen: " plus the user's Uid.
                                    List<Basvuru> basvurular = _basvuruRepository.SelectAll(x => x.TesisId == eskiTesisId).ToList();
                                    foreach (var item in basvurular)
                                    {
                                        item.TesisId = Convert.ToInt64(tesis.cevreKimlikNo);
                                        _basvuruRepository.Update(item, 1);
                                        _basvuruRepository.SaveChanges();
                                        // The moved row's Uid becomes the log title and the entity
                                        // name becomes the log code, so each entry points back to
                                        // one row.
                                        AddLog(item.Uid, "Basvuru", "Eski TesisId: " + eskiTesisId + " /// Yeni CKN: " + tesis.cevreKimlikNo + " /// Güncelleyen: " + kullaniciDB.Uid);
                                    }
                                    // The same select, update, save and log pattern repeats for
                                    // emissions, noise and vibration, immissions, sources,
                                    // laboratories and samples, each queried by the same old
                                    // facility id.
                                    List<Emisyon> emisyons = _emisyonRepository.SelectAll(x => x.TesisId == eskiTesisId).ToList();
                                    foreach (var item in emisyons)
                                    {
                                        item.TesisId = Convert.ToInt64(tesis.cevreKimlikNo);
                                        _emisyonRepository.Update(item, 1);
                                        _emisyonRepository.SaveChanges();
                                        AddLog(item.Uid, "Emisyon", "Eski TesisId: " + eskiTesisId + " /// Yeni CKN: " + tesis.cevreKimlikNo + " /// Güncelleyen: " + kullaniciDB.Uid);
                                    }
                                    List<GurultuTitresim> gurultuTitresims = _gurultuTitresimRepository.SelectAll(x => x.TesisId == eskiTesisId).ToList();
                                    foreach (var item in gurultuTitresims)
                                    {
                                        item.TesisId = Convert.ToInt64(tesis.cevreKimlikNo);
                                        _gurultuTitresimRepository.Update(item, 1);
                                        _gurultuTitresimRepository.SaveChanges();
                                        AddLog(item.Uid, "GurultuTitresim", "Eski TesisId: " + eskiTesisId + " /// Yeni CKN: " + tesis.cevreKimlikNo + " /// Güncelleyen: " + kullaniciDB.Uid);
                                    }
                                    List<Imisyon> imisyons = _imisyonRepository.SelectAll(x => x.TesisId == eskiTesisId).ToList();
                                    foreach (var item in imisyons)
                                    {
                                        item.TesisId = Convert.ToInt64(tesis.cevreKimlikNo);
                                        _imisyonRepository.Update(item, 1);
                                        _imisyonRepository.SaveChanges();
                                        AddLog(item.Uid, "Imisyon", "Eski TesisId: " + eskiTesisId + " /// Yeni CKN: " + tesis.cevreKimlikNo + " /// Güncelleyen: " + kullaniciDB.Uid);
                                    }
                                    List<Kaynak> kaynaks = _kaynakRepository.SelectAll(x => x.TesisId == eskiTesisId).ToList();
                                    foreach (var item in kaynaks)
                                    {
                                        item.TesisId = Convert.ToInt64(tesis.cevreKimlikNo);
                                        _kaynakRepository.Update(item, 1);
                                        _kaynakRepository.SaveChanges();
                                        AddLog(item.Uid, "Kaynak", "Eski TesisId: " + eskiTesisId + " /// Yeni CKN: " + tesis.cevreKimlikNo + " /// Güncelleyen: " + kullaniciDB.Uid);
                                    }
                                    List<Laboratuvar> laboratuvars = _laboratuvarRepository.SelectAll(x => x.TesisId == eskiTesisId).ToList();
                                    foreach (var item in laboratuvars)
                                    {
                                        item.TesisId = Convert.ToInt64(tesis.cevreKimlikNo);
                                        _laboratuvarRepository.Update(item, 1);
                                        _laboratuvarRepository.SaveChanges();
                                        AddLog(item.Uid, "Laboratuvar", "Eski TesisId: " + eskiTesisId + " /// Yeni CKN: " + tesis.cevreKimlikNo + " /// Güncelleyen: " + kullaniciDB.Uid);
                                    }
                                    // The sample table is the last one moved; after it control
                                    // falls through to the final return with the stored FBS id.
                                    List<Numune> numunes = _numuneRepository.SelectAll(x => x.TesisId == eskiTesisId).ToList();
                                    foreach (var item in numunes)
                                    {
                                        item.TesisId = Convert.ToInt64(tesis.cevreKimlikNo);
                                        _numuneRepository.Update(item, 1);
                                        _numuneRepository.SaveChanges();
                                        AddLog(item.Uid, "Numune", "Eski TesisId: " + eskiTesisId + " /// Yeni CKN: " + tesis.cevreKimlikNo + " /// Güncelleyen: " + kullaniciDB.Uid);
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        // The profile was missing or unsuccessful, so nothing is written and the
                        // empty string is returned.
                        _logger.Info("Servisten gelen kullanıcı bilgisi boş");
                    }
                }
                else
                {
                    // The role was outside the accepted list, so the result stays an empty string.
                    _logger.Info("yetki yok");
                }
            }
            else
            {
                // The session was not confirmed by the security service, so the result stays an
                // empty string.
                _logger.Info("Oturumunuz sonlanmış ! Lütfen yeniden giriş yapınız...");
            }
            #endregion

            // Reached by every path that did not return early; the value is whatever the branches
            // above set.
            return response;
        }

        /// <summary>
        /// Sends one entry to the remote log service. Errors are logged locally and not rethrown,
        /// so a failed log entry does not stop the facility move that called it.
        /// </summary>
        static void AddLog(string baslik, string kod, string logDetay)
        {
            // The entry is stamped with local time and the application id constant.
            DTOLogBilgi dtoLogBilgi = new DTOLogBilgi
            {
                Baslik = baslik,
                Kod = kod,
                LogDetay = logDetay,
                Tarih = DateTime.Now,
                UygulamaId = uygulamaId
            };
            RecordOutputOfDTOLogBilgiM5cXKenY result = new RecordOutputOfDTOLogBilgiM5cXKenY();
            try
            {
                // A new log client is opened and disposed for every entry, so a long move opens
                // one connection per moved row.
                using (var service = new SLogClient())
                {
                    result = service.Insert(dtoLogBilgi);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("log bilgisi eklenirken hata oluştu => " + ex.Message);
            }
        }

        /// <summary>
        /// Looks up one facility by CKN, using the request's TesisId as text. On a hit it fills
        /// Item and sets Success; otherwise it returns the response with Item and Status left as
        /// constructed.
        /// </summary>
        public TesisResponse GetTesisBilgileriByTesisId(TesisRequest request)
        {
            TesisResponse response = new TesisResponse();

            #region servisten tesis bilgisi istenir

            // Built with the same header values the security calls use.
            TesisService.headerInput headerInputkullanici = new TesisService.headerInput
            {
                gonderenBirim = "ELAB",
                hedefBirim = "ECBS",
                gonderimZamani = DateTime.Now,
                oncelik = 1,
                versiyon = 1,
                bildirimId = "1",
                mesajId = "1"
            };
            TesisService.getByCKNInput getByCKNInput = new TesisService.getByCKNInput
            {
                ckn = request.TesisId.ToString()
            };
            // Pre-created so the rowCount check below can run even when the call throws; the
            // exception is only logged and does not end the method.
            TesisService.result result = new TesisService.result();
            try
            {
                using (var service = new TesisService.tesis_pttClient())
                {
                    service.getByCKN(headerInputkullanici, getByCKNInput, out result);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("tesis bilgisi çekilirken hata oluştu => " + ex.Message);
            }
            // Only the first facility in the list is mapped, even if the service returns several
            // rows.
            if (result != null && result.rowCount > 0)
            {
                List<TesisService.tesis> tesises = result.tesisList.ToList();
                TesisService.tesis tesis = tesises[0];

                // The empty strings fill the province-name and district-name positions, going by
                // the argument order of the calls in the Old methods. A missing founding date
                // becomes the current time.
                response.Item = TesisMapper.Map(tesis.tesisAdi, tesis.adres, "", Convert.ToDecimal(tesis.ilId.Value), "", tesis.kurulusTarihi.HasValue ? tesis.kurulusTarihi.Value : DateTime.Now, Convert.ToDecimal(tesis.id));
                response.Status = ResponseStatus.Success;
                return response;
            }
            #endregion

            return response;
        }

        /// <summary>
        /// Lists facilities that share a tax number. A remote error gives Unknown; otherwise the
        /// status is Success, even when no facility matched and Items stays empty.
        /// </summary>
        public TesisResponse GetTesisBilgileriByVergiNo(TesisRequest request)
        {
            TesisResponse response = new TesisResponse();


            #region servisten tesis bilgisi istenir

            // Unlike the other headers, this one also sets kullaniciTcNo.
            TesisService.headerInput headerInputkullanici = new TesisService.headerInput
            {
                bildirimId = "1",
                gonderenBirim = "ELAB",
                gonderimZamani = DateTime.Now,
                hedefBirim = "ECBS",
                kullaniciTcNo = "1",
                mesajId = "1",
                oncelik = 1,
                versiyon = 1
            };
            // Filters and sorts on the tax number and asks for the first page, so at most 70
            // facilities come back.
            TesisService.getAllByPagingInput getAllByPagingInput = new TesisService.getAllByPagingInput();
            TesisService.filter filter = new TesisService.filter { key = "VergiNo", value = request.VergiNo };
            TesisService.filter[] filters = new TesisService.filter[1];
            filters[0] = filter;
            getAllByPagingInput.filterList = filters;
            getAllByPagingInput.firstRecord = 1;
            getAllByPagingInput.firstRecordSpecified = true;
            getAllByPagingInput.pageSize = 70;
            getAllByPagingInput.pageSizeSpecified = true;
            TesisService.orderOrderType orderOrderType = TesisService.orderOrderType.ASC;
            orderOrderType = TesisService.orderOrderType.ASC;
            TesisService.order order = new TesisService.order { property = "VergiNo", orderType = orderOrderType };
            TesisService.order[] orders = new TesisService.order[1];
            orders[0] = order;
            getAllByPagingInput.orderList = orders;
            TesisService.getAllByPagingRequest getAllByPagingRequest = new TesisService.getAllByPagingRequest();
            getAllByPagingRequest.getAllByPagingInput = getAllByPagingInput;
            TesisService.result result = new TesisService.result();
            TesisService.tesis_pttClient client = new TesisService.tesis_pttClient();
            TesisService.headerOutput headerOutput = new TesisService.headerOutput();
            try
            {
                headerOutput = client.getAllByPaging(headerInputkullanici, getAllByPagingInput, out result);
            }
            catch (Exception ex)
            {
                _logger.Error("tesis bilgisi çekilirken hata oluştu => " + ex.Message);
                // Only this method marks a remote failure in its status; the TesisId lookup just
                // logs it.
                response.Status = ResponseStatus.Unknown;
                return response;
            }
            // A zero rowCount skips mapping but still reaches the Success status below.
            if (result != null && result.rowCount > 0)
            {
                List<TesisService.tesis> tesises = result.tesisList.ToList();

                foreach (var tesis in tesises)
                {
                    // The two branches differ only in the date: a facility with no founding date
                    // gets the current time.
                    if (tesis.kurulusTarihi.HasValue)
                    {
                        response.Items.Add(
                            TesisMapper.Map(
                            tesis.tesisAdi,
                            tesis.adres,
                            "",
                            Convert.ToDecimal(tesis.ilId.Value),
                            "",
                            tesis.kurulusTarihi.Value,
                            Convert.ToDecimal(tesis.id))
                        );
                    }
                    else
                    {
                        response.Items.Add(
                            TesisMapper.Map(
                            tesis.tesisAdi,
                            tesis.adres,
                            "",
                            Convert.ToDecimal(tesis.ilId.Value),
                            "",
                            DateTime.Now,
                            Convert.ToDecimal(tesis.id))
                        );
                    }
                }
            }
            response.Status = ResponseStatus.Success;

            return response;
            #endregion
        }

        /// <summary>
        /// Queries the Firma client with the stored credentials and maps each returned facility,
        /// including its province and district names. Exceptions are not caught here, so they reach
        /// the caller.
        /// </summary>
        public TesisResponse GetTesisBilgileriByVergiNoOld(TesisRequest request)
        {
            TesisResponse response = new TesisResponse();

            Firma firma = new Firma();
            TesisClass[] tesisArray = firma.TesisGetirVergiNO(KullaniciAdi, Sifre, request.VergiNo);

            foreach (var tesis in tesisArray)
            {
                // Maps fields in order: name, address, province name, province id, district name,
                // founding date and id.
                response.Items.Add(TesisMapper.Map(tesis.ADI, tesis.ADRESI, tesis.IL_ADI, tesis.IL, tesis.ILCE_ADI, tesis.KURULUSTARIHI, tesis.ID));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Fetches one facility by id through the Firma client with the same credentials and sets
        /// Success once it is mapped; exceptions reach the caller.
        /// </summary>
        public TesisResponse GetTesisBilgileriByTesisIdOld(TesisRequest request)
        {
            TesisResponse response = new TesisResponse();

            Firma firma = new Firma();
            TesisClass tesis = firma.TesisGetir(KullaniciAdi, Sifre, request.TesisId);

            response.Item = TesisMapper.Map(tesis.ADI, tesis.ADRESI, tesis.IL_ADI, tesis.IL, tesis.ILCE_ADI, tesis.KURULUSTARIHI, tesis.ID);
            response.Status = ResponseStatus.Success;

            return response;
        }

    }
}
