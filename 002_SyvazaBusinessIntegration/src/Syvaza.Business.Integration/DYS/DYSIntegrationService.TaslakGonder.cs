/*
 * Sends an application to the Belgenet document service as a draft document and records the
 * returned draft id on the application. It proceeds only when StringHelper.IsNotUid is false for
 * the id, the application exists, and it has at least one file, non-deleted certificate parameter,
 * personnel row and device row. It then looks up the given user name among active users in the
 * Belgenet core service, takes that user's first unit, and builds a petition-type draft with two
 * file attachments. On success it moves the application to the certificate-approval stage. Every
 * other path, including a thrown exception, returns false.
 */
using Syvaza.Business.Integration.EvrakServis;
using Syvaza.Business.Integration.TemelServis;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Helpers;
using NLog;
using System;
using System.IO;
using System.Linq;
using System.Web;

namespace Syvaza.Business.Integration.DYS
{
    public partial class DYSIntegrationService : IDYSIntegrationService
    {

        /// <summary>
        /// belgeNo, baslangic, bitis and yenilemeNo become the application's number, operation
        /// dates and renewal number. SonucGetir later copies these operation dates onto lab and
        /// parameter validity fields. They are written to the database here only by the save after
        /// a successful draft.
        /// </summary>
        public bool TaslakGonder(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo)
        {
            Logger.Log(LogLevel.Info, $"{id}-{guncelleyen}-{kullaniciAdi}-{belgeNo}-{baslangic}-{bitis}-{yenilemeNo}");

            // Each failed precondition in this nested chain falls through to the final false
            // without logging.
            if (!StringHelper.IsNotUid(id))
            {
                var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);

                if (basvuru != null)
                {
                    // Unlike SonucGetir, these four checks do not filter on Aktif, so inactive
                    // rows also satisfy them.
                    var dosyas = _basvuruLaboratuvarDosyasiRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                    if (dosyas.Any())
                    {
                        var belge = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();
                        if (belge.Any())
                        {
                            var persons = _basvuruLaboratuvarPersoneliRepository.SelectAll(x => x.BasvuruUid == id).ToList();

                            if (persons.Any())
                            {
                                var cihazs = _basvuruLaboratuvarCihaziRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                                if (cihazs.Any())
                                {
                                    basvuru.BasvuruNumarasi = belgeNo;
                                    basvuru.IslemBaslangicTarihi = baslangic;
                                    basvuru.IslemBitisTarihi = bitis;
                                    basvuru.DYSYenilemeNo = yenilemeNo;
                                    try
                                    {

                                        var temelServis = new BelgenetTemelServisService();
                                        // Only active users are requested; durumSpecified must be
                                        // true for the SOAP proxy to send the durum value.
                                        var kullaniciSorgulaParametre =
                                            new kullaniciSorgulaParametre()
                                            {
                                                durum = temelServisDurumEnum.AKTIF,
                                                durumSpecified = true,
                                                kullaniciAdi = kullaniciAdi
                                            };
                                        var kullaniciSorgulamaSonuc = temelServis.kullaniciSorgula(kullaniciSorgulaParametre);
                                        // Only the first reported error is logged, and the method
                                        // carries on, because the result list is still checked
                                        // below.
                                        if (kullaniciSorgulamaSonuc.hatalar != null && kullaniciSorgulamaSonuc.hatalar.Length > 0)
                                        {
                                            Logger.Log(LogLevel.Info, "kullaniciSorgula Code :" + kullaniciSorgulamaSonuc.hatalar[0].kodu);
                                            Logger.Log(LogLevel.Info, "kullaniciSorgula Aciklama :" + kullaniciSorgulamaSonuc.hatalar[0].aciklama);
                                            Logger.Log(LogLevel.Info, "kullaniciSorgula Exception :" + kullaniciSorgulamaSonuc.hatalar[0].exception);
                                            Logger.Log(LogLevel.Info, "kullaniciSorgula StackTrace :" + kullaniciSorgulamaSonuc.hatalar[0].stackTrace);
                                        }

                                        // A null list logs that the user was not found. An empty
                                        // list, or a list with no exact name match, returns false
                                        // without a log.
                                        if (kullaniciSorgulamaSonuc.liste != null)
                                        {
                                            if (kullaniciSorgulamaSonuc.liste.Length > 0)
                                            {
                                                // The match uses C#'s ordinal, case-sensitive string
                                                // equality on kullaniciAdi.
                                                var item = kullaniciSorgulamaSonuc.liste.FirstOrDefault(x => x.kullaniciAdi == kullaniciAdi);
                                                if (item != null)
                                                {

                                                    var kullaniciBirimSorgulaParametre = new kullaniciBirimSorgulaParametre()
                                                    {
                                                        kullaniciId = item.kullaniciId,
                                                        kullaniciIdSpecified = true
                                                    };

                                                    // The user's units are requested by the kullaniciId
                                                    // of the matched entry.
                                                    var kullaniciBirimSorgulaSonuc = temelServis.kullaniciBirimSorgulama(kullaniciBirimSorgulaParametre);
                                                    if (kullaniciBirimSorgulaSonuc.hatalar != null && kullaniciBirimSorgulaSonuc.hatalar.Length > 0)
                                                    {
                                                        Logger.Log(LogLevel.Info, "kullaniciBirimSorgulama Code :" + kullaniciBirimSorgulaSonuc.hatalar[0].kodu);
                                                        Logger.Log(LogLevel.Info, "kullaniciBirimSorgulama Aciklama :" + kullaniciBirimSorgulaSonuc.hatalar[0].aciklama);
                                                        Logger.Log(LogLevel.Info, "kullaniciBirimSorgulama Exception :" + kullaniciBirimSorgulaSonuc.hatalar[0].exception);
                                                        Logger.Log(LogLevel.Info, "kullaniciBirimSorgulama StackTrace :" + kullaniciBirimSorgulaSonuc.hatalar[0].stackTrace);
                                                    }

                                                    // An empty or missing unit list logs that no unit
                                                    // was found and ends in false.
                                                    if (kullaniciBirimSorgulaSonuc.liste != null && kullaniciBirimSorgulaSonuc.liste.Length > 0)
                                                    {
                                                        // Only the first unit is used, and its id becomes
                                                        // the unit id in whose menu the draft appears.
                                                        var s = kullaniciBirimSorgulaSonuc.liste.FirstOrDefault();
                                                        if (s != null)
                                                        {
                                                            var servis = Belgenet.Servis();

                                                            var parametre = new taslakEvrakOlusturParametre();
                                                            // The draft is a DLEKCE type with normal urgency and
                                                            // confidentiality; each enum is sent only because
                                                            // its Specified flag is set. The same code string is
                                                            // used for the subject and the folder.
                                                            parametre.evrakTuruEnum = webServisEvrakTuruEnum.DLEKCE;
                                                            parametre.evrakTuruEnumSpecified = true;
                                                            parametre.menusuneDusecekKullaniciBirimId = s.id.ToString();
                                                            parametre.konuKodu = "555.02";

                                                            parametre.ivedilikTipiEnum = webServisIvedilikTipiEnum.NORMAL;
                                                            parametre.ivedilikTipiEnumSpecified = true;
                                                            parametre.gizlilikDerecesi = webServisGuvenlikKoduEnum.NORMAL;
                                                            parametre.gizlilikDerecesiSpecified = true;
                                                            parametre.klasorKodu = new[] { "555.02" };
                                                            // The cover text is sent as UTF-8 bytes of a fixed
                                                            // heading.
                                                            var bytes = System.Text.Encoding.UTF8.GetBytes("Yeterlik Belgesi Hakkında");
                                                            parametre.ustYaziHtml = bytes;
                                                            var ek1 = new evrakServisEvrakEkModel();
                                                            var ek2 = new evrakServisEvrakEkModel();

                                                            // The first attachment is the stored file named by
                                                            // YeterlikBelgesiEkiUid, or otherwise the file whose
                                                            // name BelgeBas returns. Either file is read from
                                                            // App_Data/Files through HttpContext.Current, so
                                                            // this only works inside a web request; outside one,
                                                            // the resulting exception is caught and gives false.
                                                            if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiEkiUid))
                                                            {
                                                                var r = new DosyaRequest();
                                                                r.Guncelleyen = 1;
                                                                r.Uid = basvuru.YeterlikBelgesiEkiUid;
                                                                var response = GetDosya(r);

                                                                ek1.ad = response.Item.Ad;
                                                                ek1.aciklama = "Belge eki";
                                                                ek1.dosya = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), response.Item.DosyaYolu));

                                                            }
                                                            else
                                                            {
                                                                var ad = BelgeBas(basvuru, belge);
                                                                ek1.ad = ad;
                                                                ek1.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), ad));
                                                                ek1.aciklama = "Belge eki";
                                                            }

                                                            ek1.ekTipi = webServisEkTipiEnum.DOSYA;
                                                            ek1.ekTipiSpecified = true;

                                                            // The second attachment follows the same rule, using
                                                            // YeterlikBelgesiUid and the name returned by
                                                            // EkBelgeBas.
                                                            if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiUid))
                                                            {
                                                                var r = new DosyaRequest();
                                                                r.Guncelleyen = 1;
                                                                r.Uid = basvuru.YeterlikBelgesiUid;
                                                                var response = GetDosya(r);

                                                                ek2.ad = response.Item.Ad;
                                                                ek2.dosya = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), response.Item.DosyaYolu));
                                                                ek2.aciklama = "Belge";

                                                            }
                                                            else
                                                            {
                                                                var ad = EkBelgeBas(basvuru, belge);
                                                                ek2.ad = ad;
                                                                ek2.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), ad));
                                                                ek2.aciklama = "Belge";
                                                            }


                                                            ek2.ekTipi = webServisEkTipiEnum.DOSYA;
                                                            ek2.ekTipiSpecified = true;


                                                            // The attachments are sent in a fixed order: the ek1
                                                            // file first, then the ek2 file.
                                                            parametre.evrakEkList = new[] { ek1, ek2 };
                                                            var result = servis.taslakEvrakOlusturma(parametre);

                                                            // Any error from draft creation logs the first error
                                                            // and returns false before the application is
                                                            // changed in the database.
                                                            if (result.hatalar != null && result.hatalar.Length > 0)
                                                            {
                                                                Logger.Log(LogLevel.Info, "Code :" + result.hatalar[0].kodu);
                                                                Logger.Log(LogLevel.Info, "Aciklama :" + result.hatalar[0].aciklama);
                                                                Logger.Log(LogLevel.Info, "Exception :" + result.hatalar[0].exception);
                                                                Logger.Log(LogLevel.Info, "StackTrace :" + result.hatalar[0].stackTrace);
                                                                return false;
                                                            }
                                                            basvuru.Statu = BasvuruStatusu.BelgeOnaySureci.DisplayName;
                                                            basvuru.StatuId = BasvuruStatusu.BelgeOnaySureci.Value;

                                                            // The created draft's nesneId is stored as
                                                            // DYSTaslakId together with the approval-stage
                                                            // status, and the application is saved before
                                                            // returning true.
                                                            basvuru.DYSTaslakId = (int)result.nesneId;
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
                                        // Exceptions from the remote calls, the file reads or the
                                        // save are logged and give false.
                                        Logger.Log(LogLevel.Error, e);
                                        return false;
                                    }

                                    // Reached when the user or unit lookup found nothing, so no
                                    // draft was created.
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

    }
}
