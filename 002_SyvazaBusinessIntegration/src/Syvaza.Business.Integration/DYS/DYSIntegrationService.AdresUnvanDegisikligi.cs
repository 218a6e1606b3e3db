/*
 * Sends address-change and title-change applications as draft documents to the Belgenet document
 * system and records the draft on the application. Both methods follow the same flow: check the
 * application, its laboratory and the laboratory's document parameters; set the certificate number
 * and dates on the application; find the active Belgenet user by name and take that user's first
 * unit; then build a draft petition with attached files and create it through the document
 * service. Only a draft created without errors moves the application to BelgeOnaySureci and saves
 * it. Every other outcome returns false, including any exception, which is logged first. The two
 * methods differ in where the process dates come from and in how many files they attach.
 */
using System;
using System.Web;
using System.Linq;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;
using Syvaza.Contract.Models.Request;
using System.IO;
using Syvaza.Business.Integration.TemelServis;
using Syvaza.Data.Repository;
using Syvaza.Business.Integration.EvrakServis;
using System.Text;
using Syvaza.Core;

namespace Syvaza.Business.Integration.DYS
{
    public partial class DYSIntegrationService : IDYSIntegrationService
    {
        /// <summary>
        /// Returns true only when a draft was created. This address-change variant attaches two
        /// files and takes the process dates from the baslangic and bitis arguments.
        /// </summary>
        public bool TaslakGonderAdresDegisikligi(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo)
        {
            // All arguments plus the operation label are logged at Info before any check, so
            // rejected calls also leave a trace.
            Logger.Log(NLog.LogLevel.Info, string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}-{7}", id, guncelleyen, kullaniciAdi, belgeNo, baslangic, bitis, yenilemeNo, "Adres Değişikliği"));
            // A non-Uid id, a missing application or laboratory, or a laboratory with no document
            // parameters returns false before any external service is called.
            if (id.IsNotUid())
                return false;

            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);

            if (basvuru == null)
                return false;

            var lab = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);

            if (lab == null)
                return false;

            // The document parameters are materialized as a list because they are passed to the
            // file-name builders below whenever no uploaded file exists.
            var teknikPersonelLek = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid).ToList();

            if (!teknikPersonelLek.Any())
                return false;

            // These assignments change only the in-memory entity; this method saves them only on
            // the success path at the end, together with the draft id and the new status.
            basvuru.BasvuruNumarasi = belgeNo;
            basvuru.IslemBaslangicTarihi = baslangic;
            basvuru.IslemBitisTarihi = bitis;
            basvuru.DYSYenilemeNo = yenilemeNo;
            try
            {
                // The user lookup asks for ACTIVE users with the given name. The XML serializer
                // writes optional value fields only when their matching Specified flag is true,
                // which is why each such flag is set.
                BelgenetTemelServisService temelService = new BelgenetTemelServisService();
                kullaniciSorgulaParametre kullaniciSorgulaParametre = new kullaniciSorgulaParametre();
                kullaniciSorgulaParametre.durum = temelServisDurumEnum.AKTIF;
                kullaniciSorgulaParametre.durumSpecified = true;
                kullaniciSorgulaParametre.kullaniciAdi = kullaniciAdi;
                kullaniciSorgulamaSonuc kullaniciSorgulama = temelService.kullaniciSorgula(kullaniciSorgulaParametre);

                // Only the first reported error is logged, and logging does not stop the flow,
                // because a result can carry errors and a list at the same time.
                if (kullaniciSorgulama.hatalar != null && kullaniciSorgulama.hatalar.Length > 0)
                {
                    Logger.Log(NLog.LogLevel.Info, "kullaniciSorgula Code :" + kullaniciSorgulama.hatalar[0].kodu);
                    Logger.Log(NLog.LogLevel.Info, "kullaniciSorgula Aciklama :" + kullaniciSorgulama.hatalar[0].aciklama);
                    Logger.Log(NLog.LogLevel.Info, "kullaniciSorgula Exception :" + kullaniciSorgulama.hatalar[0].exception);
                    Logger.Log(NLog.LogLevel.Info, "kullaniciSorgula StackTrace :" + kullaniciSorgulama.hatalar[0].stackTrace);
                }

                // A null list logs 'Kullanıcı bulunamadı.' and the method returns false; an empty
                // list, or a list with no exact name match, also returns false but logs nothing.
                if (kullaniciSorgulama.liste != null)
                {
                    if (kullaniciSorgulama.liste.Length > 0)
                    {
                        // An exact, case-sensitive comparison on kullaniciAdi picks the user from
                        // the returned list.
                        var kullanici = kullaniciSorgulama.liste.FirstOrDefault(x => x.kullaniciAdi == kullaniciAdi);

                        if (kullanici != null)
                        {
                            kullaniciBirimSorgulaParametre kBParametre = new kullaniciBirimSorgulaParametre();
                            kBParametre.kullaniciId = kullanici.kullaniciId;
                            kBParametre.kullaniciIdSpecified = true;

                            // The unit query uses the matched user's numeric id; its Specified
                            // flag must be set for the id to be sent.
                            kullaniciBirimSorgulaSonuc kullaniciBirimSorgulama = temelService.kullaniciBirimSorgulama(kBParametre);

                            if (kullaniciBirimSorgulama.hatalar != null && kullaniciBirimSorgulama.hatalar.Length > 0)
                            {
                                Logger.Log(NLog.LogLevel.Info, "kullaniciBirimSorgulama Code :" + kullaniciBirimSorgulama.hatalar[0].kodu);
                                Logger.Log(NLog.LogLevel.Info, "kullaniciBirimSorgulama Aciklama :" + kullaniciBirimSorgulama.hatalar[0].aciklama);
                                Logger.Log(NLog.LogLevel.Info, "kullaniciBirimSorgulama Exception :" + kullaniciBirimSorgulama.hatalar[0].exception);
                                Logger.Log(NLog.LogLevel.Info, "kullaniciBirimSorgulama StackTrace :" + kullaniciBirimSorgulama.hatalar[0].stackTrace);
                            }

                            // A null or empty unit list logs 'Birim bulunamadı.' and ends in
                            // false; otherwise the first listed unit is used.
                            if (kullaniciBirimSorgulama.liste != null && kullaniciBirimSorgulama.liste.Length > 0)
                            {
                                var birim = kullaniciBirimSorgulama.liste.FirstOrDefault();

                                if (birim != null)
                                {
                                    // Belgenet.Servis() supplies the document-service client used
                                    // for the draft creation call below.
                                    var belgenet = Belgenet.Servis();

                                    taslakEvrakOlusturParametre parametre = new taslakEvrakOlusturParametre();
                                    // The draft is a DLEKCE document with normal urgency and
                                    // normal confidentiality; the subject code and folder code are
                                    // fixed literal values.
                                    parametre.evrakTuruEnum = webServisEvrakTuruEnum.DLEKCE;
                                    parametre.evrakTuruEnumSpecified = true;
                                    // The draft is routed to the first unit of the matched user,
                                    // with the unit id sent as a string.
                                    parametre.menusuneDusecekKullaniciBirimId = birim.id.ToString();
                                    parametre.konuKodu = "555.02";
                                    parametre.ivedilikTipiEnum = webServisIvedilikTipiEnum.NORMAL;
                                    parametre.ivedilikTipiEnumSpecified = true;
                                    parametre.gizlilikDerecesi = webServisGuvenlikKoduEnum.NORMAL;
                                    parametre.gizlilikDerecesiSpecified = true;
                                    parametre.klasorKodu = new[] { "555.02" };
                                    // The cover text is encoded as UTF-8 bytes, because
                                    // ustYaziHtml takes a byte array.
                                    var ustYazi = Encoding.UTF8.GetBytes("Yeterlik Belgesi Hakkında");
                                    parametre.ustYaziHtml = ustYazi;

                                    // ekBelge carries the certificate annex and
                                    // teknikPersonelListesi carries the certificate itself. Each
                                    // one comes from the uploaded file when its Uid is set, and
                                    // otherwise from a file whose name a helper builds from the
                                    // document parameters.
                                    evrakServisEvrakEkModel ekBelge = new evrakServisEvrakEkModel();
                                    evrakServisEvrakEkModel teknikPersonelListesi = new evrakServisEvrakEkModel();

                                    if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiEkiUid))
                                    {
                                        // GetDosya resolves the stored file record, and its
                                        // DosyaYolu is joined to the web application's
                                        // App_Data/Files folder. HttpContext.Current must be
                                        // available, so this read works only inside an HTTP
                                        // request; otherwise the exception is caught below and the
                                        // method returns false.
                                        var response = GetDosya(new DosyaRequest
                                        {
                                            Guncelleyen = 1,
                                            Uid = basvuru.YeterlikBelgesiEkiUid
                                        });

                                        // The stored file name becomes the attachment name, and
                                        // the description is fixed as 'Belge eki'.
                                        ekBelge.ad = response.Item.Ad;
                                        ekBelge.aciklama = "Belge eki";
                                        ekBelge.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), response.Item.DosyaYolu));
                                    }
                                    else
                                    {
                                        // Without an uploaded annex,
                                        // BelgeBasLaboratuvarBelgeParametresi returns a name that
                                        // serves both as the attachment name and as the path read
                                        // under App_Data/Files, so that file must already exist
                                        // there.
                                        var ad = BelgeBasLaboratuvarBelgeParametresi(basvuru, teknikPersonelLek);
                                        ekBelge.ad = ad;
                                        ekBelge.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), ad));
                                        ekBelge.aciklama = "Belge eki";
                                    }
                                    ekBelge.ekTipi = webServisEkTipiEnum.DOSYA;
                                    ekBelge.ekTipiSpecified = true;

                                    if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiUid))
                                    {
                                        var response = GetDosya(new DosyaRequest
                                        {
                                            Guncelleyen = 1,
                                            Uid = basvuru.YeterlikBelgesiUid
                                        });

                                        teknikPersonelListesi.ad = response.Item.Ad;
                                        teknikPersonelListesi.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), response.Item.DosyaYolu));
                                        teknikPersonelListesi.aciklama = "Belge";
                                    }
                                    else
                                    {
                                        // The certificate fallback uses
                                        // EkBelgeBasLaboratuvarBelgeParametresi instead, under the
                                        // same rule: the returned name must be an existing file
                                        // under App_Data/Files.
                                        var ad = EkBelgeBasLaboratuvarBelgeParametresi(basvuru, teknikPersonelLek);
                                        teknikPersonelListesi.ad = ad;
                                        teknikPersonelListesi.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), ad));
                                        teknikPersonelListesi.aciklama = "Belge";
                                    }

                                    teknikPersonelListesi.ekTipi = webServisEkTipiEnum.DOSYA;
                                    teknikPersonelListesi.ekTipiSpecified = true;

                                    // Attachments are sent annex first, certificate second.
                                    parametre.evrakEkList = new[] { ekBelge, teknikPersonelListesi };

                                    var result = belgenet.taslakEvrakOlusturma(parametre);
                                    // Any error in the draft result logs the first error and
                                    // returns false, and the application is not saved.
                                    if (result.hatalar != null && result.hatalar.Length > 0)
                                    {
                                        Logger.Log(NLog.LogLevel.Info, "Code :" + result.hatalar[0].kodu);
                                        Logger.Log(NLog.LogLevel.Info, "Aciklama :" + result.hatalar[0].aciklama);
                                        Logger.Log(NLog.LogLevel.Info, "Exception :" + result.hatalar[0].exception);
                                        Logger.Log(NLog.LogLevel.Info, "StackTrace :" + result.hatalar[0].stackTrace);
                                        return false;
                                    }
                                    basvuru.Statu = BasvuruStatusu.BelgeOnaySureci.DisplayName;
                                    basvuru.StatuId = BasvuruStatusu.BelgeOnaySureci.Value;
                                    // The returned nesneId is cast to int and stored as
                                    // DYSTaslakId, which links the application to the created
                                    // draft.
                                    basvuru.DYSTaslakId = (int)result.nesneId;
                                    _basvuruRepository.Update(basvuru, guncelleyen);
                                    _basvuruRepository.SaveChanges();
                                    // True is returned after SaveChanges whatever that call
                                    // reports.
                                    return true;
                                }
                            }
                            else
                            {
                                Logger.Log(NLog.LogLevel.Info, "Birim bulunamadı.");
                            }
                        }
                    }
                }
                else
                {
                    Logger.Log(NLog.LogLevel.Info, "Kullanıcı bulunamadı.");
                }
            }
            catch (Exception ex)
            {
                // Any exception from the service calls, the file reads or the save is logged at
                // Error level and turned into false.
                Logger.Log(NLog.LogLevel.Error, ex);
                return false;
            }
            // Reached when the user or unit could not be matched, so no draft was created.
            return false;
        }

        /// <summary>
        /// Same flow as TaslakGonderAdresDegisikligi with two differences: the process dates come
        /// from the laboratory's certificate dates, and only one file, the certificate, is
        /// attached.
        /// </summary>
        public bool TaslakGonderUnvanDegisikligi(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo)
        {
            Logger.Log(NLog.LogLevel.Info, string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}-{7}", id, guncelleyen, kullaniciAdi, belgeNo, baslangic, bitis, yenilemeNo, "Ünvan Değişikliği"));
            if (id.IsNotUid())
                return false;

            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);

            if (basvuru == null)
                return false;

            var lab = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);

            if (lab == null)
                return false;

            var teknikPersonelLek = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid).ToList();

            if (!teknikPersonelLek.Any())
                return false;

            basvuru.BasvuruNumarasi = belgeNo;
            // baslangic and bitis are only logged in this variant; the application takes the
            // laboratory's BelgeBaslangicTarihi and BelgeBitisTarihi instead.
            basvuru.IslemBaslangicTarihi = lab.BelgeBaslangicTarihi;
            basvuru.IslemBitisTarihi = lab.BelgeBitisTarihi;
            basvuru.DYSYenilemeNo = yenilemeNo;
            try
            {
                BelgenetTemelServisService temelService = new BelgenetTemelServisService();
                kullaniciSorgulaParametre kullaniciSorgulaParametre = new kullaniciSorgulaParametre();
                kullaniciSorgulaParametre.durum = temelServisDurumEnum.AKTIF;
                kullaniciSorgulaParametre.durumSpecified = true;
                kullaniciSorgulaParametre.kullaniciAdi = kullaniciAdi;
                kullaniciSorgulamaSonuc kullaniciSorgulama = temelService.kullaniciSorgula(kullaniciSorgulaParametre);

                if (kullaniciSorgulama.hatalar != null && kullaniciSorgulama.hatalar.Length > 0)
                {
                    Logger.Log(NLog.LogLevel.Info, "kullaniciSorgula Code :" + kullaniciSorgulama.hatalar[0].kodu);
                    Logger.Log(NLog.LogLevel.Info, "kullaniciSorgula Aciklama :" + kullaniciSorgulama.hatalar[0].aciklama);
                    Logger.Log(NLog.LogLevel.Info, "kullaniciSorgula Exception :" + kullaniciSorgulama.hatalar[0].exception);
                    Logger.Log(NLog.LogLevel.Info, "kullaniciSorgula StackTrace :" + kullaniciSorgulama.hatalar[0].stackTrace);
                }

                // As in the address variant, a null list logs 'Kullanıcı bulunamadı.', while an
                // empty list or no exact match returns false silently.
                if (kullaniciSorgulama.liste != null)
                {
                    if (kullaniciSorgulama.liste.Length > 0)
                    {
                        // Only an exact name match is accepted; any other users in the list are
                        // ignored.
                        var kullanici = kullaniciSorgulama.liste.FirstOrDefault(x => x.kullaniciAdi == kullaniciAdi);

                        if (kullanici != null)
                        {
                            kullaniciBirimSorgulaParametre kBParametre = new kullaniciBirimSorgulaParametre();
                            kBParametre.kullaniciId = kullanici.kullaniciId;
                            kBParametre.kullaniciIdSpecified = true;

                            kullaniciBirimSorgulaSonuc kullaniciBirimSorgulama = temelService.kullaniciBirimSorgulama(kBParametre);

                            if (kullaniciBirimSorgulama.hatalar != null && kullaniciBirimSorgulama.hatalar.Length > 0)
                            {
                                Logger.Log(NLog.LogLevel.Info, "kullaniciBirimSorgulama Code :" + kullaniciBirimSorgulama.hatalar[0].kodu);
                                Logger.Log(NLog.LogLevel.Info, "kullaniciBirimSorgulama Aciklama :" + kullaniciBirimSorgulama.hatalar[0].aciklama);
                                Logger.Log(NLog.LogLevel.Info, "kullaniciBirimSorgulama Exception :" + kullaniciBirimSorgulama.hatalar[0].exception);
                                Logger.Log(NLog.LogLevel.Info, "kullaniciBirimSorgulama StackTrace :" + kullaniciBirimSorgulama.hatalar[0].stackTrace);
                            }

                            // A null or empty unit list logs 'Birim bulunamadı.'; otherwise the
                            // first listed unit receives the draft.
                            if (kullaniciBirimSorgulama.liste != null && kullaniciBirimSorgulama.liste.Length > 0)
                            {
                                var birim = kullaniciBirimSorgulama.liste.FirstOrDefault();
                                if (birim != null)
                                {
                                    var belgenet = Belgenet.Servis();

                                    taslakEvrakOlusturParametre parametre = new taslakEvrakOlusturParametre();
                                    parametre.evrakTuruEnum = webServisEvrakTuruEnum.DLEKCE;
                                    parametre.evrakTuruEnumSpecified = true;
                                    parametre.menusuneDusecekKullaniciBirimId = birim.id.ToString();
                                    parametre.konuKodu = "555.02";
                                    parametre.ivedilikTipiEnum = webServisIvedilikTipiEnum.NORMAL;
                                    parametre.ivedilikTipiEnumSpecified = true;
                                    parametre.gizlilikDerecesi = webServisGuvenlikKoduEnum.NORMAL;
                                    parametre.gizlilikDerecesiSpecified = true;
                                    parametre.klasorKodu = new[] { "555.02" };
                                    var ustYazi = Encoding.UTF8.GetBytes("Yeterlik Belgesi Hakkında");
                                    parametre.ustYaziHtml = ustYazi;


                                    evrakServisEvrakEkModel ekBelge = new evrakServisEvrakEkModel();
                                    // The single attachment is the uploaded certificate when
                                    // YeterlikBelgesiUid is set; otherwise it is the file named by
                                    // EkBelgeBasLaboratuvarBelgeParametresi under App_Data/Files.
                                    if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiUid))
                                    {
                                        var response = GetDosya(new DosyaRequest
                                        {
                                            Guncelleyen = 1,
                                            Uid = basvuru.YeterlikBelgesiUid
                                        });

                                        ekBelge.ad = response.Item.Ad;
                                        ekBelge.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), response.Item.DosyaYolu));
                                        ekBelge.aciklama = "Belge";
                                    }
                                    else
                                    {
                                        var ad = EkBelgeBasLaboratuvarBelgeParametresi(basvuru, teknikPersonelLek);
                                        ekBelge.ad = ad;
                                        ekBelge.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), ad));
                                        ekBelge.aciklama = "Belge";
                                    }
                                    ekBelge.ekTipi = webServisEkTipiEnum.DOSYA;
                                    ekBelge.ekTipiSpecified = true;

                                    // Only one attachment is sent, unlike the two sent for the
                                    // address-change draft.
                                    parametre.evrakEkList = new[] { ekBelge };

                                    var result = belgenet.taslakEvrakOlusturma(parametre);
                                    // Any draft error returns false after logging the first error,
                                    // and the application is not saved.
                                    if (result.hatalar != null && result.hatalar.Length > 0)
                                    {
                                        Logger.Log(NLog.LogLevel.Info, "Code :" + result.hatalar[0].kodu);
                                        Logger.Log(NLog.LogLevel.Info, "Aciklama :" + result.hatalar[0].aciklama);
                                        Logger.Log(NLog.LogLevel.Info, "Exception :" + result.hatalar[0].exception);
                                        Logger.Log(NLog.LogLevel.Info, "StackTrace :" + result.hatalar[0].stackTrace);
                                        return false;
                                    }
                                    basvuru.Statu = BasvuruStatusu.BelgeOnaySureci.DisplayName;
                                    basvuru.StatuId = BasvuruStatusu.BelgeOnaySureci.Value;

                                    // The draft id, the new status and the certificate values set
                                    // earlier are all persisted by the save that follows.
                                    basvuru.DYSTaslakId = (int)result.nesneId;
                                    _basvuruRepository.Update(basvuru, guncelleyen);
                                    _basvuruRepository.SaveChanges();
                                    // True does not depend on the result of SaveChanges.
                                    return true;
                                }
                            }
                            else
                            {
                                Logger.Log(NLog.LogLevel.Info, "Birim bulunamadı.");
                            }
                        }
                    }
                }
                else
                {
                    Logger.Log(NLog.LogLevel.Info, "Kullanıcı bulunamadı.");
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a missing HttpContext or a missing file, is
                // logged at Error level and ends in false.
                Logger.Log(NLog.LogLevel.Error, ex);
                return false;
            }
            // Reached when no matching user or unit was found.
            return false;
        }
    }
}
