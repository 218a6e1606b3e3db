/*
 * Submits an application's renewal as a draft document to the external document service, attaching
 * two files, and moves the application into the approval status once the draft is created.
 * TaslakGonderBelgeYenileme checks the id and loads the application. It then chooses its parameter
 * source: the application's own belge parameters, which also require lab files, staff and device
 * rows, or, when there are none, the parameters of the application's laboratory. Both branches
 * look up the user's unit through TemelServis, fill each attachment from a stored file or a newly
 * generated one under App_Data/Files, and create the draft. The application is updated and saved
 * only when the draft call reports no errors. The nested row types are plain data holders kept
 * alongside.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Syvaza.Business.Integration.EvrakServis;
using Syvaza.Business.Integration.TemelServis;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using NLog;

namespace Syvaza.Business.Integration.DYS
{
    public partial class DYSIntegrationService : IDYSIntegrationService
    {
        /// <summary>
        /// Static NLog logger shared by every instance of this partial class and named after the
        /// class. All outcomes below are written here, mostly at Info level, since the method
        /// itself returns only a bool.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Returns true only after a draft is created and the application is saved. Every
        /// rejection, remote error or exception returns false and leaves detail only in the log.
        /// guncelleyen is passed to the repository update, kullaniciAdi selects the service user
        /// whose unit receives the draft, and belgeNo, baslangic, bitis and yenilemeNo are copied
        /// onto the application.
        /// </summary>
        public bool TaslakGonderBelgeYenileme(string id, int guncelleyen, string kullaniciAdi, string belgeNo,
            DateTime baslangic, DateTime bitis, string yenilemeNo)
        {
            // Every input is logged before validation, so calls that are rejected at once still
            // leave a trace.
            Logger.Log(LogLevel.Info,
                $"{id}-{guncelleyen}-{kullaniciAdi}-{belgeNo}-{baslangic}-{bitis}-{yenilemeNo}-Ünvan Değişikliği");

            // The id is checked with IsNotUid before any repository access; a rejected id returns
            // false without touching the database.
            if (id.IsNotUid())
            {
                return false;
            }

            // The application is looked up by Uid; when no row matches, the method returns false
            // and nothing else runs.
            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);

            if (basvuru == null)
            {
                return false;
            }

            //BELGE
            var basvuruBelgeParametreleri = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id)
                .ToList();

            //ELDEN (O ANKİ BAŞVURUYA AİT PARAMETRELER GÖNDERİLECEK)
            #region ELDEN

            if (basvuruBelgeParametreleri.Any())
            {
                // Reaching here means at least one belge parameter row exists for this
                // application. This branch also needs lab file, staff and device rows for the same
                // application, checked in that order. The first empty set returns false before any
                // entity field is changed or any service is called.
                var basvuruLaboratuvarDosyalari = _basvuruLaboratuvarDosyasiRepository.SelectAll(
                    x => x.BasvuruUid == id
                ).ToList();

                if (!basvuruLaboratuvarDosyalari.Any())
                {
                    return false;
                }

                var basvuruLaboratuvarPersonelleri = _basvuruLaboratuvarPersoneliRepository.SelectAll(
                    x => x.BasvuruUid == id
                ).ToList();

                if (!basvuruLaboratuvarPersonelleri.Any())
                {
                    return false;
                }

                var basvuruLaboratuvarCihazlari = _basvuruLaboratuvarCihaziRepository.SelectAll(
                    x => x.BasvuruUid == id
                ).ToList();

                if (!basvuruLaboratuvarCihazlari.Any())
                {
                    return false;
                }

                // These four fields are set on the loaded entity before the remote calls. This
                // method calls SaveChanges only on the success path, so every false return below
                // leaves them unsaved by this method.
                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;

                // The try covers the user and unit queries, file reads, attachment generation and
                // the draft call. Any exception, including a null response item or a missing file,
                // is logged at Error and turns into false.
                try
                {
                    // First remote step: query active users by name. durumSpecified must be true
                    // or the XML proxy leaves the enum value out of the request.
                    var temelServis = new BelgenetTemelServisService();
                    var b = new kullaniciSorgulaParametre
                    {
                        durum = temelServisDurumEnum.AKTIF,
                        durumSpecified = true,
                        kullaniciAdi = kullaniciAdi
                    };

                    var kullaniciSonuc = temelServis.kullaniciSorgula(b);

                    // Only the first returned error is logged, and the method does not stop here.
                    // A list that comes back alongside errors is still examined below.
                    if (kullaniciSonuc.hatalar?.Length > 0)
                    {
                        Logger.Log(LogLevel.Info, $"kullaniciSorgula Code :{kullaniciSonuc.hatalar[0].kodu}");
                        Logger.Log(LogLevel.Info, "kullaniciSorgula Aciklama :" + kullaniciSonuc.hatalar[0].aciklama);
                        Logger.Log(LogLevel.Info, "kullaniciSorgula Exception :" + kullaniciSonuc.hatalar[0].exception);
                        Logger.Log(LogLevel.Info,
                            "kullaniciSorgula StackTrace :" + kullaniciSonuc.hatalar[0].stackTrace);
                    }

                    // Only a null list logs "Kullanıcı bulunamadı". An empty list, or a list with
                    // no exact name match, falls through silently to the final return false.
                    if (kullaniciSonuc.liste != null)
                    {
                        if (kullaniciSonuc.liste.Length > 0)
                        {
                            // String == is ordinal and case-sensitive, so a service entry "USER01"
                            // does not match a caller passing "user01". The service's own name
                            // filtering is not relied on; the match is re-checked here.
                            var kullanici = kullaniciSonuc.liste.FirstOrDefault(x => x.kullaniciAdi == kullaniciAdi);
                            if (kullanici != null)
                            {
                                // The matched user's id drives the unit query.
                                // kullaniciIdSpecified is needed for the same serializer reason as
                                // durumSpecified.
                                var c = new kullaniciBirimSorgulaParametre
                                {
                                    kullaniciId = kullanici.kullaniciId,
                                    kullaniciIdSpecified = true,
                                };

                                var birimSonuc = temelServis.kullaniciBirimSorgulama(c);

                                // Unit query errors are logged like the user query errors and do
                                // not end the call by themselves.
                                if (birimSonuc.hatalar?.Length > 0)
                                {
                                    Logger.Log(LogLevel.Info,
                                        $"kullaniciBirimSorgulama Code :{birimSonuc.hatalar[0].kodu}");
                                    Logger.Log(LogLevel.Info,
                                        "kullaniciBirimSorgulama Aciklama :" + birimSonuc.hatalar[0].aciklama);
                                    Logger.Log(LogLevel.Info,
                                        "kullaniciBirimSorgulama Exception :" + birimSonuc.hatalar[0].exception);
                                    Logger.Log(LogLevel.Info,
                                        "kullaniciBirimSorgulama StackTrace :" + birimSonuc.hatalar[0].stackTrace);
                                }

                                // Only the first unit is used, even if the user belongs to
                                // several. A null or empty unit list logs "Birim bulunamadı". A
                                // null first element falls through without a log entry.
                                if (birimSonuc.liste?.Length > 0)
                                {
                                    var birim = birimSonuc.liste.FirstOrDefault();
                                    if (birim != null)
                                    {
                                        // Draft parameters: petition type DLEKCE, routed to the
                                        // menu of the user's first unit by its id as text, normal
                                        // urgency and confidentiality, one fixed code used as both
                                        // subject and folder code, and a short cover text sent as
                                        // UTF-8 bytes.
                                        var dysService = Belgenet.Servis();

                                        var taslakParam = new taslakEvrakOlusturParametre
                                        {
                                            evrakTuruEnum = webServisEvrakTuruEnum.DLEKCE,
                                            evrakTuruEnumSpecified = true,
                                            menusuneDusecekKullaniciBirimId = birim.id.ToString(),
                                            konuKodu = "555.02",
                                            ivedilikTipiEnum = webServisIvedilikTipiEnum.NORMAL,
                                            ivedilikTipiEnumSpecified = true,
                                            gizlilikDerecesi = webServisGuvenlikKoduEnum.NORMAL,
                                            gizlilikDerecesiSpecified = true,
                                            klasorKodu = new[] {"555.02"},
                                            ustYaziHtml = Encoding.UTF8.GetBytes("Yeterlik Belgesi Hakkında")
                                        };

                                        // Exactly two attachments are always sent. Index 0 is
                                        // described as "Belge eki" and index 1 as "Belge".
                                        var evrakList = new[]
                                        {
                                            new evrakServisEvrakEkModel(),
                                            new evrakServisEvrakEkModel(),
                                        };

                                        // A stored attachment is preferred when the application
                                        // has its uid. GetDosya resolves its name and relative
                                        // path, and Guncelleyen is fixed at 1 rather than the
                                        // caller. The bytes are read from the App_Data/Files
                                        // folder mapped through HttpContext.Current, joined with a
                                        // backslash. Outside an HTTP request that context is null
                                        // and the call ends in the catch.
                                        if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiEkiUid))
                                        {
                                            var response = GetDosya(new DosyaRequest
                                            {
                                                Guncelleyen = 1,
                                                Uid = basvuru.YeterlikBelgesiEkiUid
                                            });

                                            evrakList[0].ad = response.Item.Ad;
                                            evrakList[0].aciklama = "Belge eki";
                                            evrakList[0].dosya = File.ReadAllBytes(
                                                $"{HttpContext.Current.Server.MapPath("/App_Data/Files/")}\\{response.Item.DosyaYolu}"
                                            );
                                        }
                                        else
                                        {
                                            // Without a stored file, BelgeBas is given the
                                            // application and its belge parameters and returns a
                                            // file name. The bytes are then read from the same
                                            // folder, so the generator must have written the file
                                            // there first.
                                            var belgeAd = BelgeBas(basvuru, basvuruBelgeParametreleri);
                                            evrakList[0].ad = belgeAd;
                                            evrakList[0].dosya = File.ReadAllBytes(
                                                $"{HttpContext.Current.Server.MapPath("/App_Data/Files/")}\\{belgeAd}"
                                            );
                                            evrakList[0].aciklama = "Belge eki";
                                        }

                                        // The attachment type is set after the if/else so it
                                        // applies whichever source filled slot 0.
                                        evrakList[0].ekTipi = webServisEkTipiEnum.DOSYA;
                                        evrakList[0].ekTipiSpecified = true;

                                        // Slot 1 follows the same pattern, keyed on
                                        // YeterlikBelgesiUid, and falls back to EkBelgeBas.
                                        if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiUid))
                                        {
                                            var response = GetDosya(new DosyaRequest
                                            {
                                                Guncelleyen = 1,
                                                Uid = basvuru.YeterlikBelgesiUid
                                            });
                                            evrakList[1].ad = response.Item.Ad;
                                            evrakList[1].dosya = File.ReadAllBytes(
                                                $"{HttpContext.Current.Server.MapPath("/App_Data/Files/")}\\{response.Item.DosyaYolu}"
                                            );
                                            evrakList[1].aciklama = "Belge";
                                        }
                                        else
                                        {
                                            var belgeAd = EkBelgeBas(basvuru, basvuruBelgeParametreleri);
                                            evrakList[1].ad = belgeAd;
                                            evrakList[1].dosya = File.ReadAllBytes(
                                                $"{HttpContext.Current.Server.MapPath("/App_Data/Files/")}\\{belgeAd}"
                                            );
                                            evrakList[1].aciklama = "Belge";
                                        }

                                        // As with slot 0, the type flag is set once after either
                                        // source.
                                        evrakList[1].ekTipi = webServisEkTipiEnum.DOSYA;
                                        evrakList[1].ekTipiSpecified = true;

                                        taslakParam.evrakEkList = evrakList;

                                        // The draft call happens only after both attachments are
                                        // fully read into memory. A failure reading either file
                                        // means no draft is attempted.
                                        var taslakSonuc = dysService.taslakEvrakOlusturma(taslakParam);

                                        // Any error in the draft response returns false after
                                        // logging the first error. Status, draft id and the fields
                                        // set earlier are not saved.
                                        if (taslakSonuc.hatalar?.Length > 0)
                                        {
                                            Logger.Log(LogLevel.Info, $"Code :{taslakSonuc.hatalar[0].kodu}");
                                            Logger.Log(LogLevel.Info, "Aciklama :" + taslakSonuc.hatalar[0].aciklama);
                                            Logger.Log(LogLevel.Info, "Exception :" + taslakSonuc.hatalar[0].exception);
                                            Logger.Log(LogLevel.Info, "StackTrace :" + taslakSonuc.hatalar[0].stackTrace);
                                            return false;
                                        }
                                        // Success: both the display name and the numeric value of
                                        // BelgeOnaySureci are written, so the two status columns
                                        // stay in step.
                                        basvuru.Statu = BasvuruStatusu.BelgeOnaySureci.DisplayName;
                                        basvuru.StatuId = BasvuruStatusu.BelgeOnaySureci.Value;

                                        // The service's object id is stored as the draft id.
                                        // Update records guncelleyen as the updater, and
                                        // SaveChanges commits this change together with the
                                        // earlier field changes.
                                        basvuru.DYSTaslakId = (int) taslakSonuc.nesneId;
                                        _basvuruRepository.Update(basvuru, guncelleyen);
                                        _basvuruRepository.SaveChanges();
                                        return true;
                                    }
                                }
                                else
                                {
                                    Logger.Log(LogLevel.Info, "Birim bulunamadı.");
                                }
                            }
                        }
                    }
                    else
                    {
                        Logger.Log(LogLevel.Info, "Kullanıcı bulunamadı.");
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogLevel.Error, e);
                    return false;
                }
            }

            #endregion ELDEN
            //Belge

            else
            {
                // Fallback branch, taken when the application has no belge parameters of its own.
                // The application's laboratory must exist, and no lab file, staff or device checks
                // are made here.
                var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);

                if (laboratuvar == null)
                {
                    return false;
                }

                // The laboratory's belge parameters replace the application's. An empty set
                // returns false before any field is changed.
                var laboratuvarBelgeParametresi = _laboratuvarBelgeParametresiRepository
                    .SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid).ToList();

                if (!laboratuvarBelgeParametresi.Any())
                {
                    return false;
                }

                // These fields are set on the same entity as in the first branch, with the same
                // rule: they are saved only after a successful draft.
                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;

                // From here the flow mirrors the first branch step by step. It differs only in the
                // generators used when no stored file uid is set.
                try
                {
                    var temelServis = new BelgenetTemelServisService();
                    var b = new kullaniciSorgulaParametre
                    {
                        durum = temelServisDurumEnum.AKTIF,
                        durumSpecified = true,
                        kullaniciAdi = kullaniciAdi
                    };

                    // Same active-user lookup as above, with the same error logging that does not
                    // stop the call.
                    var kullaniciSonuc = temelServis.kullaniciSorgula(b);

                    if (kullaniciSonuc.hatalar?.Length > 0)
                    {
                        Logger.Log(LogLevel.Info, $"kullaniciSorgula Code :{kullaniciSonuc.hatalar[0].kodu}");
                        Logger.Log(LogLevel.Info, "kullaniciSorgula Aciklama :" + kullaniciSonuc.hatalar[0].aciklama);
                        Logger.Log(LogLevel.Info, "kullaniciSorgula Exception :" + kullaniciSonuc.hatalar[0].exception);
                        Logger.Log(LogLevel.Info,
                            "kullaniciSorgula StackTrace :" + kullaniciSonuc.hatalar[0].stackTrace);
                    }

                    // A null list logs "Kullanıcı bulunamadı"; an empty list or a failed exact
                    // name match falls through to the final return false.
                    if (kullaniciSonuc.liste != null)
                    {
                        if (kullaniciSonuc.liste.Length > 0)
                        {
                            var kullanici = kullaniciSonuc.liste.FirstOrDefault(x => x.kullaniciAdi == kullaniciAdi);
                            if (kullanici != null)
                            {
                                var c = new kullaniciBirimSorgulaParametre
                                {
                                    kullaniciId = kullanici.kullaniciId,
                                    kullaniciIdSpecified = true,
                                };

                                var birimSonuc = temelServis.kullaniciBirimSorgulama(c);

                                if (birimSonuc.hatalar?.Length > 0)
                                {
                                    Logger.Log(LogLevel.Info,
                                        $"kullaniciBirimSorgulama Code :{birimSonuc.hatalar[0].kodu}");
                                    Logger.Log(LogLevel.Info,
                                        "kullaniciBirimSorgulama Aciklama :" + birimSonuc.hatalar[0].aciklama);
                                    Logger.Log(LogLevel.Info,
                                        "kullaniciBirimSorgulama Exception :" + birimSonuc.hatalar[0].exception);
                                    Logger.Log(LogLevel.Info,
                                        "kullaniciBirimSorgulama StackTrace :" + birimSonuc.hatalar[0].stackTrace);
                                }

                                // Only the first unit is used here too; a missing list logs "Birim
                                // bulunamadı".
                                if (birimSonuc.liste?.Length > 0)
                                {
                                    var birim = birimSonuc.liste.FirstOrDefault();
                                    if (birim != null)
                                    {
                                        // The draft parameters are the same as in the first
                                        // branch: type, routing to the first unit, priorities,
                                        // fixed code and cover text.
                                        var dysService = Belgenet.Servis();

                                        var taslakParam = new taslakEvrakOlusturParametre
                                        {
                                            evrakTuruEnum = webServisEvrakTuruEnum.DLEKCE,
                                            evrakTuruEnumSpecified = true,
                                            menusuneDusecekKullaniciBirimId = birim.id.ToString(),
                                            konuKodu = "555.02",
                                            ivedilikTipiEnum = webServisIvedilikTipiEnum.NORMAL,
                                            ivedilikTipiEnumSpecified = true,
                                            gizlilikDerecesi = webServisGuvenlikKoduEnum.NORMAL,
                                            gizlilikDerecesiSpecified = true,
                                            klasorKodu = new[] {"555.02"},
                                            ustYaziHtml = Encoding.UTF8.GetBytes("Yeterlik Belgesi Hakkında")
                                        };

                                        var evrakList = new[]
                                        {
                                            new evrakServisEvrakEkModel(),
                                            new evrakServisEvrakEkModel(),
                                        };

                                        if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiEkiUid))
                                        {
                                            var response = GetDosya(new DosyaRequest
                                            {
                                                Guncelleyen = 1,
                                                Uid = basvuru.YeterlikBelgesiEkiUid
                                            });

                                            evrakList[0].ad = response.Item.Ad;
                                            evrakList[0].aciklama = "Belge eki";
                                            evrakList[0].dosya = File.ReadAllBytes(
                                                $"{HttpContext.Current.Server.MapPath("/App_Data/Files/")}\\{response.Item.DosyaYolu}"
                                            );
                                        }
                                        else
                                        {
                                            // With no stored attachment, the file is generated
                                            // from the laboratory's parameters, and its returned
                                            // name is read back from App_Data/Files.
                                            var belgeAd = BelgeBasLaboratuvarBelgeParametresi(basvuru,
                                                laboratuvarBelgeParametresi);
                                            evrakList[0].ad = belgeAd;
                                            evrakList[0].dosya = File.ReadAllBytes(
                                                $"{HttpContext.Current.Server.MapPath("/App_Data/Files/")}\\{belgeAd}"
                                            );
                                            evrakList[0].aciklama = "Belge eki";
                                        }

                                        evrakList[0].ekTipi = webServisEkTipiEnum.DOSYA;
                                        evrakList[0].ekTipiSpecified = true;

                                        if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiUid))
                                        {
                                            var response = GetDosya(new DosyaRequest
                                            {
                                                Guncelleyen = 1,
                                                Uid = basvuru.YeterlikBelgesiUid
                                            });
                                            evrakList[1].ad = response.Item.Ad;
                                            evrakList[1].dosya = File.ReadAllBytes(
                                                $"{HttpContext.Current.Server.MapPath("/App_Data/Files/")}\\{response.Item.DosyaYolu}"
                                            );
                                            evrakList[1].aciklama = "Belge";
                                        }
                                        else
                                        {
                                            // Slot 1 falls back to the laboratory-based EkBelge
                                            // generator when YeterlikBelgesiUid is empty.
                                            var belgeAd = EkBelgeBasLaboratuvarBelgeParametresi(basvuru,
                                                laboratuvarBelgeParametresi);
                                            evrakList[1].ad = belgeAd;
                                            evrakList[1].dosya = File.ReadAllBytes(
                                                $"{HttpContext.Current.Server.MapPath("/App_Data/Files/")}\\{belgeAd}"
                                            );
                                            evrakList[1].aciklama = "Belge";
                                        }

                                        evrakList[1].ekTipi = webServisEkTipiEnum.DOSYA;
                                        evrakList[1].ekTipiSpecified = true;

                                        taslakParam.evrakEkList = evrakList;

                                        var taslakSonuc = dysService.taslakEvrakOlusturma(taslakParam);

                                        // A draft error returns false without saving, exactly as
                                        // in the first branch.
                                        if (taslakSonuc.hatalar?.Length > 0)
                                        {
                                            Logger.Log(LogLevel.Info, $"Code :{taslakSonuc.hatalar[0].kodu}");
                                            Logger.Log(LogLevel.Info, "Aciklama :" + taslakSonuc.hatalar[0].aciklama);
                                            Logger.Log(LogLevel.Info, "Exception :" + taslakSonuc.hatalar[0].exception);
                                            Logger.Log(LogLevel.Info, "StackTrace :" + taslakSonuc.hatalar[0].stackTrace);
                                            return false;
                                        }
                                        // On success this branch makes the same status, draft id
                                        // and save changes as the first branch, then returns true.
                                        basvuru.Statu = BasvuruStatusu.BelgeOnaySureci.DisplayName;
                                        basvuru.StatuId = BasvuruStatusu.BelgeOnaySureci.Value;

                                        basvuru.DYSTaslakId = (int) taslakSonuc.nesneId;
                                        _basvuruRepository.Update(basvuru, guncelleyen);
                                        _basvuruRepository.SaveChanges();
                                        return true;
                                    }
                                }
                                else
                                {
                                    Logger.Log(LogLevel.Info, "Birim bulunamadı.");
                                }
                            }
                        }
                    }
                    else
                    {
                        Logger.Log(LogLevel.Info, "Kullanıcı bulunamadı.");
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogLevel.Error, e);
                    return false;
                }
            }


            // Reached when a lookup finds nothing without returning inside a branch. For example,
            // a user list with entries that do not exactly match kullaniciAdi, or a unit list
            // whose first element is null.
            return false;
        }

        #region Model Type

        /// <summary>
        /// Row shape with four text cells: scope, parameter, method and method description.
        /// </summary>
        public class WordRow
        {
            public string Kapsam { get; set; }
            public string Parametre { get; set; }
            public string Metot { get; set; }
            public string MetotAciklama { get; set; }
        }

        /// <summary>
        /// Holds an integer start and end, given as StartRange and EndRange.
        /// </summary>
        public class MergeCells
        {
            public int StartRange { get; set; }
            public int EndRange { get; set; }
        }

        /// <summary>
        /// Flat record pairing uid and display text for scope, parameter and method. It also
        /// carries the method description, a parameter group id and name, and IsDeleted stored as
        /// an int rather than a bool.
        /// </summary>
        public class Liste
        {
            public string Uid { get; set; }
            public string KapsamUid { get; set; }
            public string Kapsam { get; set; }
            public string ParametreUid { get; set; }
            public string Parametre { get; set; }
            public string MetotUid { get; set; }
            public string Metot { get; set; }
            public string MetotAciklama { get; set; }
            public int ParametreGrubuId { get; set; }
            public string ParametreGrubu { get; set; }
            public int IsDeleted { get; set; }
        }

        #endregion
    }
}
