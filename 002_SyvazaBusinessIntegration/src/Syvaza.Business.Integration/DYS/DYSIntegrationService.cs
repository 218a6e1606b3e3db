/*
 * Sends an application's scope-change certificate to the external document service as a draft and
 * records the result on the application. The method loads the application, its laboratory and two
 * sets of application parameters, then builds the laboratory's effective parameter list by
 * removing those marked for removal and appending mapped new ones. It then asks the temel service
 * for the active user and that user's unit, builds a draft document addressed to that unit with
 * two file attachments, and submits it through the evrak service. Only when the draft is accepted
 * does it move the application to the certificate-approval status, store the returned draft id and
 * save.
 */
using Syvaza.Business.Integration.EvrakServis;
using Syvaza.Business.Integration.TemelServis;
using Syvaza.Business.Mappers;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Exceptions;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using Syvaza.Contract.Enumerations;

namespace Syvaza.Business.Integration.DYS
{
    public partial class DYSIntegrationService : IDYSIntegrationService
    {
        public bool TaslakGonderKapsamGD(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo)
        {
            // Logs every input joined by hyphens, followed by the operation label, before any
            // validation, so rejected calls still leave a trace.
            Logger.Log(LogLevel.Info, $"{id}-{guncelleyen}-{kullaniciAdi}-{belgeNo}-{baslangic}-{bitis}-{yenilemeNo}-{"Kapsam Genişletme Daraltma"}");
            // Each early return below gives false without touching any data, so callers cannot
            // tell which precondition failed from the result alone.
            if (StringHelper.IsNotUid(id))
                return false;
            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);
            if (basvuru == null)
                return false;
            // These rows are the parameters to drop from the laboratory's certificate scope; they
            // are read with no IsDeleted filter, unlike the additions read further down.
            var cikarilacakBelgeParametreleri = _basvuruCikarilacakBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id).ToList();
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);
            if (laboratuvar == null)
                return false;
            var basvuruBelgeParametreleri = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();
            // The call is rejected only when there is nothing to add and nothing to remove; either
            // list on its own is enough to continue.
            if (!basvuruBelgeParametreleri.Any() && !cikarilacakBelgeParametreleri.Any())
                return false;

            // The laboratory's current certificate parameters form the base list that the removals
            // and additions below change in memory.
            var labBelgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid).ToList();
            if (!labBelgeParametreleri.Any())
                return false;

            // These values are set on the loaded entity here, but the only Update and SaveChanges
            // for it come after a successful draft submission.
            basvuru.BasvuruNumarasi = belgeNo;
            basvuru.IslemBaslangicTarihi = baslangic;
            basvuru.IslemBitisTarihi = bitis;
            basvuru.DYSYenilemeNo = yenilemeNo;

            // Example: lab parameters with MKPMUid A, B, C and removal rows B and D give A, C,
            // because D has no match and is skipped.
            if (cikarilacakBelgeParametreleri.Count > 0)
            {
                foreach (var parametre in cikarilacakBelgeParametreleri)
                {
                    // FirstOrDefault takes a single match, so if the lab list holds the same
                    // MKPMUid twice, each removal row drops only one copy.
                    var labParametre = labBelgeParametreleri.FirstOrDefault(x => x.MKPMUid == parametre.MKPMUid);
                    if (labParametre == null)
                        continue;
                    labBelgeParametreleri.Remove(labParametre);
                }
            }

            if (basvuruBelgeParametreleri.Count > 0)
            {
                // Additions are mapped into laboratory parameter objects for this laboratory and
                // appended after the remaining base parameters, so the list order is kept
                // parameters first, then new ones.
                labBelgeParametreleri.AddRange(basvuruBelgeParametreleri.Select(parametre => LaboratuvarBelgeParametresiMapper.Map(parametre, laboratuvar)));
            }
            // Any exception from here on, whether from a remote call, file lookup or file read, is
            // caught below, logged, and turned into false.
            try
            {
                //Kullanıcının Birim Id değeri Temel Servisten servis metoduyla çekiliyor. Bu metod ile Evrak Servis metoduna göndereceğim istenen parametreleri set ediyorum.
                BelgenetTemelServisService temelServisClient = new BelgenetTemelServisService();
                // The user is looked up by user name with the status filter set to active; the
                // Specified flag has to be true for the durum value to be sent.
                var kullaniciSorgulaParametre = new kullaniciSorgulaParametre()
                {
                    durum = temelServisDurumEnum.AKTIF,
                    durumSpecified = true,
                    kullaniciAdi = kullaniciAdi
                };
                kullaniciSorgulamaSonuc kullaniciSorgulamaSonuc = temelServisClient.kullaniciSorgula(kullaniciSorgulaParametre);
                // Only the first reported error is logged, and processing carries on with whatever
                // list the service returned.
                if (kullaniciSorgulamaSonuc.hatalar != null && kullaniciSorgulamaSonuc.hatalar.Length > 0)
                {
                    Logger.Log(LogLevel.Info, "kullaniciSorgula Code :" + kullaniciSorgulamaSonuc.hatalar[0].kodu);
                    Logger.Log(LogLevel.Info, "kullaniciSorgula Aciklama :" + kullaniciSorgulamaSonuc.hatalar[0].aciklama);
                    Logger.Log(LogLevel.Info, "kullaniciSorgula Exception :" + kullaniciSorgulamaSonuc.hatalar[0].exception);
                    Logger.Log(LogLevel.Info, "kullaniciSorgula StackTrace :" + kullaniciSorgulamaSonuc.hatalar[0].stackTrace);
                }
                if (kullaniciSorgulamaSonuc.liste != null)
                {
                    if (kullaniciSorgulamaSonuc.liste.Length > 0)
                    {
                        // The returned list is matched again on the exact user name and the first
                        // hit is used; with no hit the method falls through to the final false.
                        var kullanici = kullaniciSorgulamaSonuc.liste.FirstOrDefault(x => x.kullaniciAdi == kullaniciAdi);
                        if (kullanici != null)
                        {
                            kullaniciBirimSorgulaParametre kullaniciBirimSorgulaParametre = new kullaniciBirimSorgulaParametre()
                            {
                                kullaniciId = kullanici.kullaniciId,
                                kullaniciIdSpecified = true
                            };
                            // The unit query takes the numeric id of the matched user, not the
                            // user name.
                            var kullaniciBirimSorgulama = temelServisClient.kullaniciBirimSorgulama(kullaniciBirimSorgulaParametre);
                            if (kullaniciBirimSorgulama.hatalar != null && kullaniciBirimSorgulama.hatalar.Length > 0)
                            {
                                Logger.Log(LogLevel.Info, "kullaniciBirimSorgulama Code :" + kullaniciBirimSorgulama.hatalar[0].kodu);
                                Logger.Log(LogLevel.Info, "kullaniciBirimSorgulama Aciklama :" + kullaniciBirimSorgulama.hatalar[0].aciklama);
                                Logger.Log(LogLevel.Info, "kullaniciBirimSorgulama Exception :" + kullaniciBirimSorgulama.hatalar[0].exception);
                                Logger.Log(LogLevel.Info, "kullaniciBirimSorgulama StackTrace :" + kullaniciBirimSorgulama.hatalar[0].stackTrace);
                            }
                            if (kullaniciBirimSorgulama.liste != null && kullaniciBirimSorgulama.liste.Length > 0)
                            {
                                // When the user belongs to several units, the first unit in the
                                // returned list is used as the draft's recipient.
                                var birim = kullaniciBirimSorgulama.liste.FirstOrDefault();
                                if (birim != null)
                                {
                                    //---EVRAK OLUŞTURMA---//
                                    var belgenetEvrakClient = Belgenet.Servis();
                                    taslakEvrakOlusturParametre evrakOlusturParametre = new taslakEvrakOlusturParametre();
                                    evrakOlusturParametre.evrakTuruEnum = webServisEvrakTuruEnum.DLEKCE;
                                    evrakOlusturParametre.evrakTuruEnumSpecified = true;
                                    // The unit id is sent as a string and decides whose menu the
                                    // draft appears in.
                                    evrakOlusturParametre.menusuneDusecekKullaniciBirimId = birim.id.ToString();
                                    evrakOlusturParametre.konuKodu = "555.02";
                                    evrakOlusturParametre.ivedilikTipiEnum = webServisIvedilikTipiEnum.NORMAL;
                                    evrakOlusturParametre.ivedilikTipiEnumSpecified = true;
                                    evrakOlusturParametre.gizlilikDerecesi = webServisGuvenlikKoduEnum.NORMAL;
                                    evrakOlusturParametre.gizlilikDerecesiSpecified = true;
                                    evrakOlusturParametre.klasorKodu = new[] { "555.02" };
                                    // The cover letter body is sent as UTF-8 bytes of a fixed
                                    // title, not as a generated document.
                                    byte[] ustYaziHtml = System.Text.Encoding.UTF8.GetBytes("Yeterlik Belgesi Hakkında");
                                    evrakOlusturParametre.ustYaziHtml = ustYaziHtml;

                                    evrakServisEvrakEkModel evrakBelgeEki = new evrakServisEvrakEkModel();
                                    evrakServisEvrakEkModel evrakBelge = new evrakServisEvrakEkModel();

                                    // A stored attachment file on the application takes priority;
                                    // the PDF is generated from the effective parameter list only
                                    // when no file id is set.
                                    if (!String.IsNullOrEmpty(basvuru.YeterlikBelgesiEkiUid))
                                    {
                                        DosyaRequest request = new Contract.Models.Request.DosyaRequest();
                                        request.Guncelleyen = 1;
                                        request.Uid = basvuru.YeterlikBelgesiEkiUid;
                                        DosyaResponse dosyaResponse = GetDosya(request);

                                        evrakBelgeEki.ad = dosyaResponse.Item.Ad;
                                        evrakBelgeEki.aciklama = "Belge eki";
                                        // The file path joins the mapped App_Data/Files folder
                                        // with the stored relative path, so this needs
                                        // HttpContext.Current and only works while a web request
                                        // is being handled.
                                        evrakBelgeEki.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), dosyaResponse.Item.DosyaYolu));
                                    }
                                    else
                                    {
                                        // The generator returns the file name of the PDF it wrote,
                                        // and the bytes are read back from the same App_Data/Files
                                        // folder.
                                        string pdfName = BelgeBasLaboratuvarBelgeParametresi(basvuru, labBelgeParametreleri);
                                        evrakBelgeEki.ad = pdfName;
                                        evrakBelgeEki.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), pdfName));
                                        evrakBelgeEki.aciklama = "Belge eki";
                                    }

                                    evrakBelgeEki.ekTipi = webServisEkTipiEnum.DOSYA;
                                    evrakBelgeEki.ekTipiSpecified = true;

                                    // The main certificate follows the same rule: use the stored
                                    // file when its id is set, otherwise generate one from the
                                    // merged parameters.
                                    if (!String.IsNullOrEmpty(basvuru.YeterlikBelgesiUid))
                                    {
                                        DosyaRequest request = new Contract.Models.Request.DosyaRequest();
                                        request.Guncelleyen = 1;
                                        request.Uid = basvuru.YeterlikBelgesiUid;
                                        DosyaResponse dosyaResponse = GetDosya(request);

                                        evrakBelge.ad = dosyaResponse.Item.Ad;
                                        evrakBelge.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), dosyaResponse.Item.DosyaYolu));
                                        evrakBelge.aciklama = "Belge";
                                    }
                                    else
                                    {
                                        string pdfName = EkBelgeBasLaboratuvarBelgeParametresi(basvuru, labBelgeParametreleri);
                                        evrakBelge.ad = pdfName;
                                        evrakBelge.dosya = File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), pdfName));
                                        evrakBelge.aciklama = "Belge";
                                    }

                                    evrakBelge.ekTipi = webServisEkTipiEnum.DOSYA;
                                    evrakBelge.ekTipiSpecified = true;

                                    // The attachment list is sent with the attachment first and
                                    // the main certificate second.
                                    evrakOlusturParametre.evrakEkList = new evrakServisEvrakEkModel[] { evrakBelgeEki, evrakBelge };

                                    // Any error in the result rejects the whole operation: the
                                    // first error is logged, false is returned and the application
                                    // changes are not saved.
                                    islemSonuc result = belgenetEvrakClient.taslakEvrakOlusturma(evrakOlusturParametre);
                                    if (result.hatalar != null && result.hatalar.Length > 0)
                                    {
                                        Logger.Log(LogLevel.Info, "Code :" + result.hatalar[0].kodu);
                                        Logger.Log(LogLevel.Info, "Aciklama :" + result.hatalar[0].aciklama);
                                        Logger.Log(LogLevel.Info, "Exception :" + result.hatalar[0].exception);
                                        Logger.Log(LogLevel.Info, "StackTrace :" + result.hatalar[0].stackTrace);
                                        return false;
                                    }
                                    // On success the application's display status and status id
                                    // both move to the certificate-approval step together, so they
                                    // stay consistent.
                                    basvuru.Statu = BasvuruStatusu.BelgeOnaySureci.DisplayName;
                                    basvuru.StatuId = BasvuruStatusu.BelgeOnaySureci.Value;
                                    // The id of the created draft is stored on the application as
                                    // an int so that later steps can find this draft.
                                    basvuru.DYSTaslakId = (int)result.nesneId;

                                    // Update records who made the change, and SaveChanges then
                                    // saves the new number, dates, renewal number, status and
                                    // draft id at once.
                                    _basvuruRepository.Update(basvuru, guncelleyen);
                                    _basvuruRepository.SaveChanges();
                                    return true;
                                }
                            }
                            else
                            {
                                // A missing unit is only logged; the method then reaches the final
                                // return false.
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
            catch (Exception ex)
            {
                Logger.Log(LogLevel.Error, ex);
                return false;
            }
            // Reached when the user or unit was not found or the user-name match failed; no draft
            // is created and nothing is saved.
            return false;
        }
    }
}
