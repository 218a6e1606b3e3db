/*
 * Runs LaboratuvarService through its workflow against the test database. It covers registering
 * and changing a laboratory, reading its profile step by step, attaching documents, and managing
 * personnel, devices, the accredited scope and cooperations, then list searches and Excel exports.
 * Each test saves its own laboratory and related rows through the LaboratuvarData helpers and the
 * service's add methods. It then reads the same records back through the query methods and
 * compares the values. Deletions are confirmed by a following get that answers NotFound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using Syvaza.Test.Helpers;
using static Syvaza.Test.Jobs.LaboratuvarData;

namespace Syvaza.Test.Jobs
{
    [TestFixture]
    public class LaboratuvarServiceTests
    {
        private LaboratuvarService _service;

        [SetUp]
        public void CreateService()
        {
            // Every test starts with a new service instance from TestDatabase.Service.
            _service = TestDatabase.Service<LaboratuvarService>();
        }

        /// <summary>
        /// One request object is added, renamed and given contact details, then a past certificate
        /// is added, then it is deleted; every step is keyed by request.Uid.
        /// </summary>
        [Test]
        public void L1_RegisterLaboratory_ThenMaintainItsDetailsAndPastCertificates()
        {
            var request = LaboratuvarHelper.GetLaboratuvarRequest(Kullanici().Uid);
            request.AkreditasyonBelgeStatusuId = AkreditasyonBelgeStatusu.Aktif.Value;
            var added = _service.AddLaboratuvar(request);
            Assert.IsTrue(added.Status.IsSuccess);
            LaboratuvarHelper.AssertLaboratuvarDto(added, request);

            request.Ad = "Yeni Ad";
            // The update is sent with the first defined SonAkreditasyonIslemi value.
            request.SonAkreditasyonIslemiId = SonAkreditasyonIslemi.GetAll<SonAkreditasyonIslemi>().First().Value;
            Assert.AreEqual("Yeni Ad", _service.UpdateLaboratuvar(request).Item.Ad);

            // Contact details are saved by the step-2 update, which is separate from
            // UpdateLaboratuvar but uses the same Uid.
            var adim2 = new LaboratuvarDetayAdim2Request { Uid = request.Uid, Guncelleyen = 1, Telefon = "3121234567", Eposta = "lab@lab.gov.tr", WebAdresi = "lab.gov.tr" };
            Assert.AreEqual("3121234567", _service.UpdateLaboratuvarDetayAdim2(adim2).Item.Telefon);

            var belge = new GecmisBelgelerRequest { Uid = NewUid(), Guncelleyen = 1, Ad = "Eski Belge", Numara = "Y-06/1/2015", Tarih = DateTime.Today.AddYears(-3), LaboratuvarUid = request.Uid };
            var gecmis = _service.AddGecmisBelgeler(belge);
            Assert.IsTrue(gecmis.Status.IsSuccess);
            // The past certificate reports its laboratory by name, so this must equal the renamed
            // Ad, not the original one.
            Assert.AreEqual(request.Ad, gecmis.Item.Laboratuvar);

            Assert.IsTrue(_service.DeleteLaboratuvar(request).Status.IsSuccess);
            // After deletion, the same request gets NotFound from GetLaboratuvar.
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetLaboratuvar(request).Status);
        }

        /// <summary>
        /// A laboratory with one parameter, one person, one device and one penalty is read back as
        /// a whole profile, then step by step.
        /// </summary>
        [Test]
        public void L2_ViewLaboratoryProfile_AllSteps()
        {
            var lab = Laboratuvar(_service, 7001);
            var mkpm = Mkpm();
            BelgeParametresi(lab.Uid, mkpm);
            var personel = Personel(lab.Uid);
            _service.AddOrUpdateLaboratuvarPersoneli(personel);
            var cihaz = Cihaz(lab.Uid);
            _service.AddLaboratuvarCihazi(cihaz);
            // The penalty application and its score are saved directly; the profile's CezaTurleri
            // must show the score 10.
            var ceza = Save(new CezaBasvurusu { LaboratuvarUid = lab.Uid, BasvuruTarihi = DateTime.Today });
            Save(new CezaBasvurusuPuani { CezaBasvurusuUid = ceza.Uid, CezaKonusu = "Konu", Puan = 10 });
            // TesisId is written on the stored row so the by-facility lookup can find the
            // laboratory.
            var entity = Entity(lab.Uid);
            entity.TesisId = 7001;
            Update(entity);

            var profil = _service.GetLaboratuvar(new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1 }).Item;
            Assert.AreEqual(1, profil.BelgeParametreleri.Count);
            Assert.AreEqual(1, profil.LaboratuvarPersonelleri.Count);
            Assert.AreEqual(1, profil.LaboratuvarCihazlari.Count);
            Assert.AreEqual(10, profil.CezaTurleri.Single().Puan);

            // GetCurrentLaboratuvar finds the laboratory when Guncelleyen is 7001, the value also
            // stored as TesisId, while the ByTesisId variant reads the TesisId field.
            Assert.AreEqual(lab.Uid, _service.GetCurrentLaboratuvar(new LaboratuvarRequest { Guncelleyen = 7001 }).Item.Uid);
            Assert.AreEqual(lab.Uid, _service.GetCurrentLaboratuvarByTesisId(new LaboratuvarRequest { Guncelleyen = 1, TesisId = 7001 }).Item.Uid);
            Assert.AreEqual(lab.Ad, _service.GetLaboratuvarDetayAdim1(new LaboratuvarDetayAdim1Request { Uid = lab.Uid, Guncelleyen = 1 }).Item.Ad);
            Assert.AreEqual(lab.Uid, _service.GetLaboratuvarDetayAdim2(new LaboratuvarDetayAdim2Request { Uid = lab.Uid, Guncelleyen = 1 }).Item.Uid);
            Assert.IsTrue(_service.GetLaboratuvarDetayAdim3(new LaboratuvarDetayAdim3Request { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1 }).Status.IsSuccess);
            Assert.AreEqual(mkpm.Uid, _service.GetLaboratuvarDetayAdim4(new LaboratuvarDetayAdim4Request { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1 }).Items.Single().MKPMUid);
            Assert.IsTrue(_service.GetLaboratuvarDetayAdim5(new LaboratuvarDetayAdim5Request { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1 }).Status.IsSuccess);
            Assert.AreEqual(personel.Uid, _service.GetLaboratuvarDetayAdim6(new LaboratuvarPersoneliRequest { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1 }).Items.Single().Uid);
            // Step 7 gets the device Uid as Uid and the laboratory as LaboratuvarUid, and returns
            // the device's serial number.
            Assert.AreEqual(cihaz.SeriNo, _service.GetLaboratuvarDetayAdim7(new LaboratuvarCihaziRequest { Uid = cihaz.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1 }).Items.Single().SeriNo);
        }

        /// <summary>
        /// A file attached as ImzaSirkuleri appears in the laboratory's file list. After one
        /// UpdateLaboratuvarDosyasi call it reads back inactive.
        /// </summary>
        [Test]
        public void L3_AttachLaboratoryDocument_ThenToggleIt()
        {
            var lab = Laboratuvar(_service);
            var dosya = Save(new Dosya { Ad = "imza.pdf", DosyaYolu = "/dosyalar/imza.pdf" });
            var request = new LaboratuvarDetayAdim3Request { Uid = NewUid(), Guncelleyen = 1, LaboratuvarUid = lab.Uid, DosyaUid = dosya.Uid, DosyaTuruId = LaboratuvarDosyaTuru.ImzaSirkuleri.Value };

            var added = _service.AddLaboratuvarDosyasi(request);
            Assert.IsTrue(added.Status.IsSuccess);
            Assert.AreEqual(dosya.Uid, added.Item.LaboratuvarDosyalari.Single().DosyaUid);

            // The update request carries the Dosya Uid, not the laboratory Uid.
            Assert.IsTrue(_service.UpdateLaboratuvarDosyasi(new LaboratuvarDetayAdim3Request { Uid = dosya.Uid, Guncelleyen = 1 }).Status.IsSuccess);
            var dosyalar = _service.GetLaboratuvarDetayAdim3(new LaboratuvarDetayAdim3Request { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1 });
            Assert.IsFalse(dosyalar.Items.Single().Aktif);
        }

        /// <summary>
        /// A person with two duties and the contact flag is saved, updated, searched and deleted.
        /// The test checks the duty lookups per domain and three kinds of attached file.
        /// </summary>
        [Test]
        public void L4_ManagePersonnelDutiesAndFiles()
        {
            var lab = Laboratuvar(_service);
            var personel = Personel(lab.Uid, Gorev.KaliteYoneticisi.Value.ToString(), Gorev.EmisyonOlcumSorumlusu.Value.ToString());
            personel.IrtibatKurulacakKisi = true;
            var added = _service.AddOrUpdateLaboratuvarPersoneli(personel);
            Assert.IsTrue(added.Status.IsSuccess);
            LaboratuvarHelper.AssertLaboratuvarPersoneliDto(added, personel);

            // The same request object is passed to the helper, then both sent to the update and
            // used as the expected values.
            LaboratuvarHelper.UpdateLaboratuvarPersoneliRequest(personel);
            LaboratuvarHelper.AssertLaboratuvarPersoneliDtoForUpdate(_service.UpdateLaboratuvarPersoneli(personel), personel);
            LaboratuvarHelper.AssertLaboratuvarPersoneliDto(_service.GetLaboratuvarPersoneli(personel), personel);

            // One request serves as list filter, TC number check and contact-list query, with Uids
            // narrowing the list to this person.
            var byLab = new LaboratuvarPersoneliRequest { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1, TCNo = personel.TCNo, Uids = new[] { personel.Uid } };
            Assert.AreEqual(personel.Uid, _service.GetLaboratuvarPersonelleri(byLab).Items.Single().Uid);
            Assert.AreEqual(personel.Uid, _service.TCNoVarmi(byLab).Item.Uid);
            Assert.AreEqual(personel.Uid, _service.GetIrtibatKurulacakLabPersonelleri(byLab).Items.Single().Uid);
            // The authorised-personnel text is the updated first and last name followed by " - "
            // and an empty part.
            Assert.AreEqual("Update Personel Ad Update Soyad - ", _service.GetYetkiliLaboratuvarPersonelleri(byLab).Single().Value);

            var gorevRequest = new LaboratuvarPersoneliGoreviRequest { Uid = lab.Uid, LaboratuvarUid = lab.Uid, PersonelUid = personel.Uid, Guncelleyen = 1 };
            // Both duties given at creation survive the update. One is an emission duty, and
            // neither is an imisyon or noise duty.
            Assert.AreEqual(2, _service.GetLaboratuvarPersoneliGorevi(gorevRequest).Items.Count);
            Assert.AreEqual(1, _service.GetEmisyonLaboratuvarPersoneliGorevleri(gorevRequest).Items.Count);
            Assert.AreEqual(0, _service.GetImisyonLaboratuvarPersoneliGorevleri(gorevRequest).Items.Count);
            Assert.AreEqual(0, _service.GetGurultuLaboratuvarPersoneliGorevleri(gorevRequest).Items.Count);
            Assert.AreEqual(1, _service.GetLaboratuvarPersoneliUnvani(new LaboratuvarPersoneliUnvaniRequest { Uid = lab.Uid, PersonelUid = personel.Uid, Guncelleyen = 1 }).Items.Single().UnvanId);
            // Because KaliteYoneticisi is among the duties, this person is returned as the quality
            // manager.
            Assert.AreEqual(personel.Uid, _service.GetLaboratuvarPersoneliKaliteMuduru(new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1 }).Item.Uid);

            // The three file adds succeed with DosyaUid values that no saved Dosya row has, and
            // each is read back by its DosyaAdi.
            Assert.IsTrue(_service.AddPersonelSertifikaDosya(new PersonelSertifikaRequest { Uid = NewUid(), Guncelleyen = 1, PersonelUid = personel.Uid, DosyaUid = NewUid(), DosyaAdi = "sertifika.pdf", Aktif = true }).Status.IsSuccess);
            Assert.IsTrue(_service.AddPersonelEgitimDosya(new PersonelEgitimRequest { Uid = NewUid(), Guncelleyen = 1, PersonelUid = personel.Uid, DosyaUid = NewUid(), DosyaAdi = "egitim.pdf", Aktif = true }).Status.IsSuccess);
            Assert.IsTrue(_service.AddPersonelSGKBelgeleriDosya(new PersonelSGKBelgeleriRequest { Uid = NewUid(), Guncelleyen = 1, PersonelUid = personel.Uid, DosyaUid = NewUid(), DosyaAdi = "sgk.pdf", Aktif = true }).Status.IsSuccess);
            Assert.AreEqual("sertifika.pdf", _service.GetPersonelSertifikaDosya(new PersonelSertifikaRequest { Guncelleyen = 1, PersonelUid = personel.Uid }).Items.Single().DosyaAdi);
            Assert.AreEqual("egitim.pdf", _service.GetPersonelEgitimDosya(new PersonelEgitimRequest { Guncelleyen = 1, PersonelUid = personel.Uid }).Items.Single().DosyaAdi);
            Assert.AreEqual("sgk.pdf", _service.GetPersonelSGKBelgeleriDosya(new PersonelSGKBelgeleriRequest { Guncelleyen = 1, PersonelUid = personel.Uid }).Items.Single().DosyaAdi);

            Assert.IsTrue(_service.DeleteLaboratuvarPersoneli(personel).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetLaboratuvarPersoneli(personel).Status);
        }

        /// <summary>
        /// A device is added, read back, found by laboratory and by serial number, linked to a
        /// certificate parameter, renamed and deleted.
        /// </summary>
        [Test]
        public void L5_ManageDevices_AndLinkThemToAParameter()
        {
            var lab = Laboratuvar(_service);
            var cihaz = Cihaz(lab.Uid);
            var added = _service.AddLaboratuvarCihazi(cihaz);
            Assert.IsTrue(added.Status.IsSuccess);
            LaboratuvarHelper.AssertLaboratuvarCihaziDto(added, cihaz);
            LaboratuvarHelper.AssertLaboratuvarCihaziDto(_service.GetLaboratuvarCihazi(cihaz), cihaz);

            // Uid holds the laboratory Uid here, so the same request serves as both the list
            // filter and the serial-number check.
            var labCihazlari = new LaboratuvarCihaziRequest { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1, Ad = "Seri no", SeriNo = cihaz.SeriNo };
            Assert.AreEqual(cihaz.Uid, _service.GetLaboratuvarCihazlari(labCihazlari).Items.Single().Uid);
            Assert.AreEqual(cihaz.Uid, _service.CihazSeriNoVarmi(labCihazlari).Items.Single().Uid);

            var belge = BelgeParametresi(lab.Uid, Mkpm());
            // The limits are strings, with the lower one written with a decimal comma;
            // GuncellemeUid names the parameter the device is linked to.
            var link = new LaboratuvarDetayAdim4Request { Guncelleyen = 1, LaboratuvarUid = lab.Uid, GuncellemeUid = belge.Uid, Altlimit = "0,1", Ustlimit = "100", LaboratuvarCihazlari = new List<string> { cihaz.Uid } };
            Assert.IsTrue(_service.AddLaboratuvarParametreCihazi(link).Status.IsSuccess);
            var cihazlar = _service.GetParametreCihazlari(new LaboratuvarParametreCihaziRequest { Guncelleyen = 1, LaboratuvarUid = lab.Uid, BelgeParametresiUid = belge.Uid });
            Assert.AreEqual(cihaz.Uid, cihazlar.Items.Single().CihazUid);

            cihaz.Ad = "Yeni Cihaz";
            Assert.AreEqual("Yeni Cihaz", _service.UpdateLaboratuvarCihazi(cihaz).Item.Ad);
            Assert.IsTrue(_service.DeleteLaboratuvarCihazi(cihaz).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetLaboratuvarCihazi(cihaz).Status);
        }

        /// <summary>
        /// Two active parameters, one from Mkpm() and one under EmisyonKapsami, are read through
        /// the scope queries. Each query returns both, only one, or none.
        /// </summary>
        [Test]
        public void L6_QueryAccreditedScope()
        {
            var lab = Laboratuvar(_service);
            var su = BelgeParametresi(lab.Uid, Mkpm());
            var emisyon = BelgeParametresi(lab.Uid, Mkpm(EmisyonKapsami, "Emisyon"));
            var byLab = new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1, Aktif = true };
            // KapsamUid and MKPMUid are su's, which narrows the by-scope query and MKPMKontrol to
            // su.
            var adim4 = new LaboratuvarDetayAdim4Request { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1, KapsamUid = su.KapsamUid, MKPMUid = su.MKPMUid };

            Assert.AreEqual(2, _service.GetLaboratuvarMevzuatlar(byLab).Count);
            Assert.AreEqual(2, _service.GetLaboratuvarKapsamlar(byLab).Count);
            Assert.AreEqual(2, _service.GetLaboratuvarParametreler(byLab).Count);
            // Method entries pair MetotUid with the method text followed by " - Açıklama".
            Assert.AreEqual(su.Metot + " - Açıklama", _service.GetLaboratuvarMetotlar(byLab).First(x => x.Key == su.MetotUid).Value);
            Assert.AreEqual(2, _service.GetLaboratuvarBelgeParametresi(byLab, 1, null, null, null, null, null).Result.TotalCount);
            // Passing su.Parametre as a filter leaves su alone out of the two.
            Assert.AreEqual(su.Uid, _service.GetLaboratuvarBelgeParametresi(byLab, 1, su.Parametre, null, null, null, null).Result.Items.Single().Uid);
            // The single-record overload takes the certificate parameter's own Uid, not the
            // laboratory's.
            Assert.AreEqual(su.Uid, _service.GetLaboratuvarBelgeParametresi(new LaboratuvarDetayAdim4Request { Uid = su.Uid, Guncelleyen = 1 }).Item.Uid);
            // The scope and MKPM lists still return both entries even though the request carries
            // su's KapsamUid.
            Assert.AreEqual(2, _service.GetLaboratuvarKapsam(adim4).Count);
            Assert.AreEqual(2, _service.GetLaboratuvarMKPM(adim4).Items.Count);
            Assert.AreEqual(su.Uid, _service.GetLaboratuvarParametreByKapsam(adim4).Items.Single().Uid);
            Assert.AreEqual(2, _service.GetLaboratuvarMKPMTable(adim4).Items.Count);
            Assert.AreEqual(2, _service.GetLaboratuvarMKPMSelectList(adim4).Items.Count);
            Assert.AreEqual(su.Uid, _service.MKPMKontrol(adim4).Item.Uid);
            // The emission table holds only the EmisyonKapsami parameter, while the imisyon and
            // noise tables are empty.
            Assert.AreEqual(emisyon.Uid, _service.GetLaboratuvarMKPMTableForEmisyon(adim4).Items.Single().Uid);
            Assert.AreEqual(0, _service.GetLaboratuvarMKPMTableForImisyon(adim4).Items.Count);
            Assert.AreEqual(0, _service.GetLaboratuvarMKPMTableForGurultu(adim4).Items.Count);
            // The analysis and measurement table returns su but not the emission parameter.
            Assert.AreEqual(su.Uid, _service.GetLaboratuvarMKPMTableAnalizOlcum(adim4).Items.Single().Uid);
            // An analysis-lab parameter saved under a fresh AnalizLaboratuvarUid is found by
            // passing that Uid as the request Uid.
            var analiz = Save(new AnalizLaboratuvarBelgeParametresi { AnalizLaboratuvarUid = NewUid(), Parametre = su.Parametre });
            Assert.AreEqual(analiz.Uid, _service.GetAnalizLaboratuvarMKPMTable(new AnalizLaboratuvarBelgeParametresiRequest { Uid = analiz.AnalizLaboratuvarUid, Guncelleyen = 1 }).Items.Single().Uid);
        }

        /// <summary>
        /// A domestic cooperation with one MKPM is checked, added, updated, read through each
        /// cooperation view and then deleted.
        /// </summary>
        [Test]
        public void L7_ManageCooperationParameters()
        {
            var lab = Laboratuvar(_service);
            var ortak = Laboratuvar(_service);
            var mkpm = Mkpm();
            BelgeParametresi(lab.Uid, mkpm);
            BelgeParametresi(lab.Uid, Mkpm(mkpm.KapsamUid));
            var request = new LaboratuvarDetayAdim5Request
            {
                Uid = NewUid(), Guncelleyen = 1, Aktif = true, LaboratuvarUid = lab.Uid, IsbirligiLaboratuvarUid = ortak.Uid,
                IsbirligiTipiId = IsbirligiTipi.Yurtici.Value, BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today.AddYears(1),
                LaboratuvarMKPMleri = new List<string> { mkpm.Uid }
            };

            // For this first cooperation in the scope, both Kontrol methods return an empty
            // string.
            Assert.AreEqual("", _service.AddLaboratuvarIsbirligiParametresiKontrol(request));
            Assert.AreEqual("", _service.AddLaboratuvarIsbirligiParametresiKontrolCount(request));
            var added = _service.AddLaboratuvarIsbirligiParametresi(request);
            Assert.IsTrue(added.Status.IsSuccess);
            // The stored cooperation reports the single listed MKPM as its MKPMUid, and the
            // partner as IsbirligiLaboratuvarUid.
            Assert.AreEqual(mkpm.Uid, added.Item.MKPMUid);
            Assert.AreEqual(ortak.Uid, added.Item.IsbirligiLaboratuvarUid);

            // The update also carries the MKPM's MetotUid along with the new Aciklama.
            request.MetotUid = mkpm.MetotUid;
            request.Aciklama = "Güncel";
            Assert.AreEqual("Güncel", _service.UpdateLaboratuvarIsbirligiParametresi(request).Item.Aciklama);
            Assert.AreEqual("Güncel", _service.GetLaboratuvarIsbirligiParametresi(request).Item.Aciklama);
            Assert.AreEqual(request.Uid, _service.GetLaboratuvarIsbirligiParametreleri(request).Items.Single().Uid);

            // The read-side request is keyed by the laboratory Uid, the partner and the scope.
            var byLab = new LaboratuvarDetayAdim5Request { Uid = lab.Uid, LaboratuvarUid = lab.Uid, IsbirligiLaboratuvarUid = ortak.Uid, KapsamUid = mkpm.KapsamUid, Guncelleyen = 1 };
            Assert.AreEqual(request.Uid, _service.GetIsbirligiMKPMTable(byLab).Items.Single().Uid);
            Assert.AreEqual(request.Uid, _service.GetLaboratuvarIsbirligiMKPM(byLab).Items.Single().Uid);
            Assert.AreEqual(request.Uid, _service.GetLaboratuvarIsbirligiTableAnalizOlcum(byLab).Items.Single().Uid);
            // This cooperation's scope is none of emission, noise or imisyon, so all three domain
            // tables are empty.
            Assert.AreEqual(0, _service.GetLaboratuvarIsbirligiMKPMForEmisyon(byLab).Items.Count);
            Assert.AreEqual(0, _service.GetLaboratuvarIsbirligiMKPMForGurultu(byLab).Items.Count);
            Assert.AreEqual(0, _service.GetLaboratuvarIsbirligiMKPMForImisyon(byLab).Items.Count);
            Assert.AreEqual(3, _service.GetMkpmIsbirligi(byLab).Items.Count);
            Assert.AreEqual(request.Uid, _service.GetLaboratuvarDetayAdim5(byLab).Items.Single().Uid);
            // Only LaboratuvarUid links this request to the data, since its Uid is fresh, and the
            // cooperation still comes back.
            Assert.AreEqual(request.Uid, _service.GetLaboratuvarMKPMandIsbirligi(new LaboratuvarDetayAdim4Request { Uid = NewUid(), LaboratuvarUid = lab.Uid, Guncelleyen = 1 }).Items.Single().Uid);
            // The select list returns the MKPM the cooperation was created with.
            Assert.AreEqual(mkpm.Uid, _service.GetLaboratuvarIsbirligiSelectlistMKPM(request).Items.Single().Uid);

            Assert.IsTrue(_service.DeleteLaboratuvarIsbirligiParametresi(request).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetLaboratuvarIsbirligiParametresi(request).Status);
        }

        /// <summary>
        /// A laboratory with a parameter, a manager, a device, a domestic partner and a foreign
        /// cooperation is found through each search method.
        /// </summary>
        [Test]
        public void L8_ListAndSearchLabsStaffDevicesAndPartners()
        {
            var lab = Laboratuvar(_service);
            var ortak = Laboratuvar(_service);
            var mkpm = Mkpm();
            BelgeParametresi(lab.Uid, mkpm);
            var personel = Personel(lab.Uid, Gorev.LaboratuvarMuduru.Value.ToString());
            _service.AddOrUpdateLaboratuvarPersoneli(personel);
            var cihaz = Cihaz(lab.Uid);
            _service.AddLaboratuvarCihazi(cihaz);
            _service.AddLaboratuvarIsbirligiParametresi(new LaboratuvarDetayAdim5Request { Uid = NewUid(), Guncelleyen = 1, Aktif = true, LaboratuvarUid = lab.Uid, IsbirligiLaboratuvarUid = ortak.Uid, IsbirligiTipiId = IsbirligiTipi.Yurtici.Value, LaboratuvarMKPMleri = new List<string> { mkpm.Uid } });
            // The foreign cooperation has no partner Uid, only a laboratory name and a method
            // text, and it is read through the foreign list.
            _service.AddLaboratuvarIsbirligiParametresi(new LaboratuvarDetayAdim5Request { Uid = NewUid(), Guncelleyen = 1, Aktif = true, LaboratuvarUid = lab.Uid, IsbirligiTipiId = IsbirligiTipi.Yurtdisi.Value, YurtDisiLaboratuvarAdi = "Labor Berlin", YurtDisiKpm = "DIN 38409" });
            var byLab = new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1 };

            Assert.AreEqual(lab.Uid, _service.GetLaboratuvarlar(byLab).Items.Single().Uid);
            // Filtering by the MKPM's ParametreUid returns this laboratory alone.
            Assert.AreEqual(lab.Uid, _service.GetLaboratuvarlarFiltreli(new LaboratuvarRequest { Guncelleyen = 1 }, 1, null, null, mkpm.ParametreUid, null, null, null, 0, null).Result.Items.Single().Uid);
            Assert.AreEqual(lab.Uid, _service.GetLaboratuvarlarByMKPM(new BaseRequest { Uid = mkpm.Uid, Guncelleyen = 1 }).Single().Key);
            // Personnel are searched by TC number, laboratory and the LaboratuvarMuduru duty.
            Assert.AreEqual(personel.Uid, _service.GetPersoneller(new LaboratuvarPersoneliRequest { Guncelleyen = 1 }, 1, personel.TCNo, lab.Uid, false, 0, Gorev.LaboratuvarMuduru.Value, 1).Result.Items.Single().Uid);
            Assert.AreEqual(cihaz.Uid, _service.GetCihazlar(new LaboratuvarCihaziRequest { Guncelleyen = 1 }, 1, lab.Uid, null, null, cihaz.SeriNo, true).Result.Items.Single().Uid);
            // AnlasmaYaptiklarimiz queried from lab returns the partner. Laboratuvarlarimız
            // queried from the partner returns lab, so the relation reads from both sides.
            Assert.AreEqual(ortak.Uid, _service.GetIsbirligiLaboratuvarlar(byLab, 1, IsbirligiSorgulamaTuru.AnlasmaYaptiklarimiz.Value).Result.Items.Single().Uid);
            Assert.AreEqual(lab.Uid, _service.GetIsbirligiLaboratuvarlar(new LaboratuvarRequest { Uid = ortak.Uid, Guncelleyen = 1 }, 1, IsbirligiSorgulamaTuru.Laboratuvarlarimız.Value).Result.Items.Single().Uid);
            Assert.AreEqual("Labor Berlin", _service.GetYurtdisiIsbirligiLaboratuvarlar(byLab, 1).Result.Items.Single().YurtDisiLaboratuvarAdi);

            // RefLabUid on ortak points at lab, and lab gets TesisId 8001. The past-laboratories
            // query for that facility then returns ortak.
            var onceki = Entity(ortak.Uid);
            onceki.RefLabUid = lab.Uid;
            var simdiki = Entity(lab.Uid);
            simdiki.TesisId = 8001;
            Update(onceki, simdiki);
            Assert.AreEqual(ortak.Uid, _service.GetGecmisLaboratuvarlar(new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1, TesisId = 8001 }).Result.Items.Single().Uid);
        }

        /// <summary>
        /// Each export is called with the filters of its matching list query and must contain the
        /// single expected row.
        /// </summary>
        [Test]
        public void L9_ExportLists()
        {
            var lab = Laboratuvar(_service);
            var ortak = Laboratuvar(_service);
            var mkpm = Mkpm();
            BelgeParametresi(lab.Uid, mkpm);
            var personel = Personel(lab.Uid);
            _service.AddOrUpdateLaboratuvarPersoneli(personel);
            var cihaz = Cihaz(lab.Uid);
            _service.AddLaboratuvarCihazi(cihaz);
            _service.AddLaboratuvarIsbirligiParametresi(new LaboratuvarDetayAdim5Request { Uid = NewUid(), Guncelleyen = 1, Aktif = true, LaboratuvarUid = lab.Uid, IsbirligiLaboratuvarUid = ortak.Uid, IsbirligiTipiId = IsbirligiTipi.Yurtici.Value, LaboratuvarMKPMleri = new List<string> { mkpm.Uid } });
            _service.AddLaboratuvarIsbirligiParametresi(new LaboratuvarDetayAdim5Request { Uid = NewUid(), Guncelleyen = 1, Aktif = true, LaboratuvarUid = lab.Uid, IsbirligiTipiId = IsbirligiTipi.Yurtdisi.Value, YurtDisiLaboratuvarAdi = "Labor Berlin" });
            var byLab = new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1 };

            // Filtering by ParametreUid exports this laboratory's name only.
            Assert.AreEqual(lab.Ad, _service.GetLaboratuvarlarFiltreliExcel(new LaboratuvarRequest { Guncelleyen = 1 }, null, null, mkpm.ParametreUid, null, null, null, 0, null).Items.Single().Ad);
            Assert.AreEqual(mkpm.Parametre, _service.GetLaboratuvarBelgeParametresiExcel(byLab, null, null, null, null, null).Items.Single().Parametre);
            // The partner export uses the same AnlasmaYaptiklarimiz query type as the paged list.
            Assert.AreEqual(ortak.Ad, _service.GetIsbirligiLaboratuvarlarExcel(byLab, 1, IsbirligiSorgulamaTuru.AnlasmaYaptiklarimiz.Value).Items.Single().Ad);
            Assert.AreEqual("Labor Berlin", _service.GetYurtdisiIsbirligiLaboratuvarlarExcel(byLab).Items.Single().YurtDisiLaboratuvarAdi);
            Assert.AreEqual(personel.Soyad, _service.GetPersonellerExcel(new LaboratuvarPersoneliRequest { Guncelleyen = 1 }, 1, personel.TCNo, lab.Uid, false, 0, 0, 1).Items.Single().Soyad);
            // The device export with the laboratory filter and true returns the device saved
            // above.
            Assert.AreEqual(cihaz.SeriNo, _service.GetCihazlarExcel(new LaboratuvarCihaziRequest { Guncelleyen = 1 }, 1, lab.Uid, null, null, null, true).Items.Single().SeriNo);
        }
    }
}
