/*
 * Checks the status codes LaboratuvarService gives for invalid or unknown input, and the filtering
 * rules its queries apply. Each test saves its own laboratories and related records through the
 * LaboratuvarData helpers, and those helpers and the service's add methods write to the test
 * database. The test then reads the records back and checks which ones come out. Together the
 * tests fix date windows for personnel and devices, and show that saving again replaces duties,
 * titles and device links. They also cover tables selected by scope, the text messages of the
 * cooperation Kontrol methods, and laboratory list filters by province, certificate dates and file
 * officer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Test.Helpers;
using static Syvaza.Test.Jobs.LaboratuvarData;

namespace Syvaza.Test.Jobs
{
    // The rules, branches and error answers the laboratory jobs rest on.
    [TestFixture]
    public class LaboratuvarRuleTests
    {
        private LaboratuvarService _service;

        [SetUp]
        public void CreateService()
        {
            // Every test gets a new service instance from TestDatabase.Service, and all reads
            // below go through that instance.
            _service = TestDatabase.Service<LaboratuvarService>();
        }

        /// <summary>
        /// The first add request is complete except for its emptied Uid, so its InvalidRequest
        /// points at that field. The second request is built without the user Uid and without a
        /// certificate status, and it is answered InvalidRelatedEntity instead.
        /// </summary>
        [Test]
        public void L1_L2_InvalidOrUnknownRequests_AreAnsweredWithAStatus()
        {
            var request = LaboratuvarHelper.GetLaboratuvarRequest(Kullanici().Uid);
            request.AkreditasyonBelgeStatusuId = AkreditasyonBelgeStatusu.Aktif.Value;
            request.Uid = "";
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.AddLaboratuvar(request).Status);
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddLaboratuvar(LaboratuvarHelper.GetLaboratuvarRequest()).Status);

            // No stored laboratory has this Uid. Because Guncelleyen is set, the request passes
            // validation, and the later calls reach the lookup and answer NotFound.
            var unknown = new LaboratuvarRequest { Uid = NewUid(), Guncelleyen = 1 };
            // The same unknown Uid without Guncelleyen is answered InvalidRequest, not NotFound,
            // so the updater id is part of request validation.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.UpdateLaboratuvar(new LaboratuvarRequest { Uid = unknown.Uid }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, _service.UpdateLaboratuvar(unknown).Status);
            Assert.AreEqual(ResponseStatus.NotFound, _service.UpdateLaboratuvarDetayAdim2(new LaboratuvarDetayAdim2Request { Uid = unknown.Uid, Guncelleyen = 1 }).Status);
            // A past-certificate request with no Ad and no LaboratuvarUid is InvalidRequest.
            // Adding both, with an unknown laboratory, turns the answer into NotFound.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.AddGecmisBelgeler(new GecmisBelgelerRequest { Uid = NewUid(), Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddGecmisBelgeler(new GecmisBelgelerRequest { Uid = NewUid(), Guncelleyen = 1, Ad = "Belge", LaboratuvarUid = unknown.Uid }).Status);

            // GetCurrentLaboratuvar and GetLaboratuvarlar without Guncelleyen are InvalidRequest,
            // and so is GetLaboratuvar without a Uid. A TesisId of -1 or an unknown step Uid gives
            // NotFound.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.GetLaboratuvar(new LaboratuvarRequest { Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.GetCurrentLaboratuvar(new LaboratuvarRequest()).Status);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetCurrentLaboratuvarByTesisId(new LaboratuvarRequest { Guncelleyen = 1, TesisId = -1 }).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.GetLaboratuvarlar(new LaboratuvarRequest()).Status);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetLaboratuvarDetayAdim3(new LaboratuvarDetayAdim3Request { Uid = unknown.Uid, LaboratuvarUid = unknown.Uid, Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetLaboratuvarDetayAdim6(new LaboratuvarPersoneliRequest { Uid = unknown.Uid, LaboratuvarUid = unknown.Uid, Guncelleyen = 1 }).Status);
            // The past-laboratories query does not fail on an unknown laboratory; it returns a
            // result whose TotalCount is 0.
            Assert.AreEqual(0, _service.GetGecmisLaboratuvarlar(new LaboratuvarRequest { Uid = unknown.Uid, Guncelleyen = 1, TesisId = -1 }).Result.TotalCount);
        }

        /// <summary>
        /// Five personnel are saved for one laboratory, each changing one field of the record that
        /// Personel builds. The current list keeps only those already hired, not yet left and with
        /// Aktif on. The contact list further needs IrtibatKurulacakKisi.
        /// </summary>
        [Test]
        public void L4_ActivePersonnel_AreThoseHiredAndNotYetLeft()
        {
            var lab = Laboratuvar(_service);
            var aktif = Personel(lab.Uid);
            aktif.IrtibatKurulacakKisi = true;
            var ayrilan = Personel(lab.Uid);
            // Left yesterday, so this person drops out of the current list.
            ayrilan.PersonelIstenCikisTarihi = DateTime.Today.AddDays(-1);
            var baslayacak = Personel(lab.Uid);
            // Starts tomorrow, so this person is not yet counted as current.
            baslayacak.PersonelIseBaslangicTarihi = DateTime.Today.AddDays(1);
            var pasif = Personel(lab.Uid);
            // Aktif is false, so this person is missing from the current list but is the only
            // match for GetPersoneller below.
            pasif.Aktif = false;
            var irtibatDegil = Personel(lab.Uid);
            // A leave date a year ahead still counts as current. Since IrtibatKurulacakKisi is not
            // set, this person is absent from the contact list.
            irtibatDegil.PersonelIstenCikisTarihi = DateTime.Today.AddYears(1);
            foreach (var personel in new[] { aktif, ayrilan, baslayacak, pasif, irtibatDegil })
                Assert.IsTrue(_service.AddOrUpdateLaboratuvarPersoneli(personel).Status.IsSuccess);

            var byLab = new LaboratuvarPersoneliRequest { Guncelleyen = 1, LaboratuvarUid = lab.Uid };
            // Only aktif and irtibatDegil remain; the other three are cut by leave date, start
            // date or the Aktif flag.
            CollectionAssert.AreEquivalent(new[] { aktif.Uid, irtibatDegil.Uid }, _service.GetLaboratuvarPersonelleri(byLab).Items.Select(x => x.Uid));
            Assert.AreEqual(aktif.Uid, _service.GetIrtibatKurulacakLabPersonelleri(byLab).Items.Single().Uid);
            // With false in this argument, only pasif is returned, not ayrilan or baslayacak, so
            // the flag selects on the Aktif field and not on dates.
            Assert.AreEqual(pasif.Uid, _service.GetPersoneller(byLab, 1, null, lab.Uid, false, 0, 0, 0).Result.Items.Single().Uid);
            // A TC number held only by the inactive record is answered NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, _service.TCNoVarmi(new LaboratuvarPersoneliRequest { Uid = lab.Uid, Guncelleyen = 1, LaboratuvarUid = lab.Uid, TCNo = pasif.TCNo }).Status);
            // None of the five was given a duty list, so no quality manager is found.
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetLaboratuvarPersoneliKaliteMuduru(new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1 }).Status);
        }

        /// <summary>
        /// Saving the same personnel Uid a second time replaces the stored duty and title lists
        /// instead of adding to them.
        /// </summary>
        [Test]
        public void L4_SavingPersonnelAgain_ReplacesDutiesAndTitles()
        {
            var lab = Laboratuvar(_service);
            var personel = Personel(lab.Uid, Gorev.KaliteYoneticisi.Value.ToString(), Gorev.ImisyonOlcumSorumlusu.Value.ToString());
            _service.AddOrUpdateLaboratuvarPersoneli(personel);

            // KaliteYoneticisi and ImisyonOlcumSorumlusu are replaced by GurultuOlcumSorumlusu
            // alone.
            personel.Gorevler = new List<string> { Gorev.GurultuOlcumSorumlusu.Value.ToString() };
            // Titles are sent as id strings and read back as the integers 2 and 3.
            personel.Unvanlar = new List<string> { "2", "3" };
            Assert.IsTrue(_service.AddOrUpdateLaboratuvarPersoneli(personel).Status.IsSuccess);

            var gorevRequest = new LaboratuvarPersoneliGoreviRequest { Uid = lab.Uid, LaboratuvarUid = lab.Uid, PersonelUid = personel.Uid, Guncelleyen = 1 };
            Assert.AreEqual(Gorev.GurultuOlcumSorumlusu.Value, _service.GetLaboratuvarPersoneliGorevi(gorevRequest).Items.Single().GorevId);
            Assert.AreEqual(1, _service.GetGurultuLaboratuvarPersoneliGorevleri(gorevRequest).Items.Count);
            // Zero Imisyon duties shows that the earlier ImisyonOlcumSorumlusu row was removed,
            // not kept beside the new duty.
            Assert.AreEqual(0, _service.GetImisyonLaboratuvarPersoneliGorevleri(gorevRequest).Items.Count);
            CollectionAssert.AreEquivalent(new[] { 2, 3 }, _service.GetLaboratuvarPersoneliUnvani(new LaboratuvarPersoneliUnvaniRequest { Uid = lab.Uid, PersonelUid = personel.Uid, Guncelleyen = 1 }).Items.Select(x => x.UnvanId));
            // Personnel for an unknown laboratory and an education file for an unknown person are
            // both answered InvalidRelatedEntity.
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddOrUpdateLaboratuvarPersoneli(Personel(NewUid())).Status);
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddPersonelEgitimDosya(new PersonelEgitimRequest { Uid = NewUid(), Guncelleyen = 1, PersonelUid = NewUid() }).Status);
        }

        /// <summary>
        /// Only a device whose usage has started and not yet ended is listed. A serial-number check
        /// run under another laboratory's Uid does not see this laboratory's devices.
        /// </summary>
        [Test]
        public void L5_DevicesInUse_AndSerialNumbersPerLaboratory()
        {
            var lab = Laboratuvar(_service);
            var kullanilan = Cihaz(lab.Uid);
            var biten = Cihaz(lab.Uid);
            // Usage ended yesterday, so this device is not listed.
            biten.KullanimBitis = DateTime.Today.AddDays(-1);
            var baslayacak = Cihaz(lab.Uid);
            // Usage starts tomorrow, so this device is not listed.
            baslayacak.KullanimBaslangic = DateTime.Today.AddDays(1);
            foreach (var cihaz in new[] { kullanilan, biten, baslayacak })
                Assert.IsTrue(_service.AddLaboratuvarCihazi(cihaz).Status.IsSuccess);
            var baskaLab = Laboratuvar(_service);

            Assert.AreEqual(kullanilan.Uid, _service.GetLaboratuvarCihazlari(new LaboratuvarCihaziRequest { Guncelleyen = 1, LaboratuvarUid = lab.Uid }).Items.Single().Uid);
            // The same serial number searched under the second laboratory returns no items.
            Assert.AreEqual(0, _service.CihazSeriNoVarmi(new LaboratuvarCihaziRequest { Uid = baskaLab.Uid, Guncelleyen = 1, Ad = "Seri no", SeriNo = kullanilan.SeriNo }).Items.Count);
            // Unlike personnel, which get InvalidRelatedEntity, a device for an unknown laboratory
            // is answered NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddLaboratuvarCihazi(Cihaz(NewUid())).Status);
            // A link request carrying only Guncelleyen is InvalidRequest.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.AddLaboratuvarParametreCihazi(new LaboratuvarDetayAdim4Request { Guncelleyen = 1 }).Status);
        }

        /// <summary>
        /// Each AddLaboratuvarParametreCihazi call sets the complete device set for one certificate
        /// parameter. A later list replaces the earlier one, and a null list removes every link.
        /// </summary>
        [Test]
        public void L5_LinkingDevicesAgain_KeepsEveryChosenDevice()
        {
            var lab = Laboratuvar(_service);
            var cihazlar = Enumerable.Range(0, 3).Select(i => Cihaz(lab.Uid)).ToList();
            cihazlar.ForEach(x => _service.AddLaboratuvarCihazi(x));
            var belge = BelgeParametresi(lab.Uid, Mkpm());
            // GuncellemeUid names the certificate parameter being linked. The read-back request
            // passes the same Uid as BelgeParametresiUid.
            var link = new LaboratuvarDetayAdim4Request { Guncelleyen = 1, LaboratuvarUid = lab.Uid, GuncellemeUid = belge.Uid, LaboratuvarCihazlari = new List<string> { cihazlar[0].Uid } };
            var linked = new LaboratuvarParametreCihaziRequest { Guncelleyen = 1, LaboratuvarUid = lab.Uid, BelgeParametresiUid = belge.Uid };
            _service.AddLaboratuvarParametreCihazi(link);

            // All three devices are sent, including the one already linked. AreEquivalent with
            // three items fails on a duplicate of the first device.
            link.LaboratuvarCihazlari = cihazlar.Select(x => x.Uid).ToList();
            Assert.IsTrue(_service.AddLaboratuvarParametreCihazi(link).Status.IsSuccess);
            CollectionAssert.AreEquivalent(link.LaboratuvarCihazlari, _service.GetParametreCihazlari(linked).Items.Select(x => x.CihazUid));

            // A null list clears all links of the parameter, leaving zero.
            link.LaboratuvarCihazlari = null;
            _service.AddLaboratuvarParametreCihazi(link);
            Assert.AreEqual(0, _service.GetParametreCihazlari(linked).Items.Count);
        }

        /// <summary>
        /// Scope tables select certificate parameters by the scope of their MKPM: the noise table
        /// returns gurultu and titresim, and the imisyon table returns only imisyon. The paged
        /// query also filters on the request's Aktif value.
        /// </summary>
        [Test]
        public void L6_ScopeTables_FilterByDomainAndStatus()
        {
            var lab = Laboratuvar(_service);
            var su = BelgeParametresi(lab.Uid, Mkpm());
            var gurultu = BelgeParametresi(lab.Uid, Mkpm(GurultuKapsami, "Gürültü"));
            var titresim = BelgeParametresi(lab.Uid, Mkpm("8191ACD54401431EB1B9732C4F7BF720", "Titresim"));
            var imisyon = BelgeParametresi(lab.Uid, Mkpm(ImisyonKapsami, "İmisyon"));
            // The Su parameter is made inactive before the queries so that the status filter can
            // be observed.
            su.Aktif = false;
            Update(su);
            // MKPMUid is a fresh Uid that matches nothing, which is why MKPMKontrol answers
            // NotFound.
            var adim4 = new LaboratuvarDetayAdim4Request { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1, MKPMUid = NewUid() };

            CollectionAssert.AreEquivalent(new[] { gurultu.Uid, titresim.Uid }, _service.GetLaboratuvarMKPMTableForGurultu(adim4).Items.Select(x => x.Uid));
            Assert.AreEqual(imisyon.Uid, _service.GetLaboratuvarMKPMTableForImisyon(adim4).Items.Single().Uid);
            Assert.AreEqual(ResponseStatus.NotFound, _service.MKPMKontrol(adim4).Status);
            // With Aktif unset in the request and no filters, only the inactive su parameter comes
            // back, so an unset flag does not mean "all".
            Assert.AreEqual(su.Uid, _service.GetLaboratuvarBelgeParametresi(new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1 }, 9, null, null, null, null, null).Result.Items.Single().Uid);
            // With Aktif true and imisyon's KapsamUid in the fifth argument, the single match is
            // imisyon and Number is 1.
            var aktifler = _service.GetLaboratuvarBelgeParametresi(new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1, Aktif = true }, 9, null, null, imisyon.KapsamUid, null, null).Result;
            Assert.AreEqual(1, aktifler.Number);
            Assert.AreEqual(imisyon.Uid, aktifler.Items.Single().Uid);
            // The single-record overload and the select list both answer InvalidRequest when given
            // only Guncelleyen.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.GetLaboratuvarBelgeParametresi(new LaboratuvarDetayAdim4Request { Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.GetLaboratuvarMKPMSelectList(new LaboratuvarDetayAdim4Request { Guncelleyen = 1 }).Status);
        }

        /// <summary>
        /// The Kontrol method returns an empty string until a scope holds two cooperations, then a
        /// message that begins with the scope and method count. KontrolCount stays empty until five
        /// active cooperations exist.
        /// </summary>
        [Test]
        public void L7_Kontrol_CapsCooperationMethodsPerScopeAndPartnerLabs()
        {
            var lab = Laboratuvar(_service);
            var mkpm = Mkpm();
            BelgeParametresi(lab.Uid, mkpm);
            BelgeParametresi(lab.Uid, Mkpm(mkpm.KapsamUid));
            // Each call builds a new active domestic cooperation with a fresh Uid and a fresh MKPM
            // in the shared scope, aimed at the given partner.
            LaboratuvarDetayAdim5Request Isbirligi(string ortakUid) => new LaboratuvarDetayAdim5Request
            {
                Uid = NewUid(), Guncelleyen = 1, Aktif = true, LaboratuvarUid = lab.Uid, IsbirligiLaboratuvarUid = ortakUid,
                IsbirligiTipiId = IsbirligiTipi.Yurtici.Value, LaboratuvarMKPMleri = new List<string> { Mkpm(mkpm.KapsamUid).Uid }
            };

            var ortaklar = Enumerable.Range(0, 5).Select(i => Laboratuvar(_service).Uid).ToList();
            Assert.IsTrue(_service.AddLaboratuvarIsbirligiParametresi(Isbirligi(ortaklar[0])).Status.IsSuccess);
            // With one cooperation stored, the check is still empty. After the second is added,
            // the check for a third reports a method count of 2.
            Assert.AreEqual("", _service.AddLaboratuvarIsbirligiParametresiKontrol(Isbirligi(ortaklar[1])));
            _service.AddLaboratuvarIsbirligiParametresi(Isbirligi(ortaklar[1]));
            StringAssert.StartsWith("Belgenizde Su kapsamına ait farklı metot sayısı : 2", _service.AddLaboratuvarIsbirligiParametresiKontrol(Isbirligi(ortaklar[2])));

            // The count check is separate, and with two active cooperations it is still empty.
            Assert.AreEqual("", _service.AddLaboratuvarIsbirligiParametresiKontrolCount(Isbirligi(ortaklar[2])));
            // Partners 2 to 4 raise the total to five active cooperations. After that, the count
            // message appears even for the first partner.
            ortaklar.Skip(2).ToList().ForEach(x => _service.AddLaboratuvarIsbirligiParametresi(Isbirligi(x)));
            Assert.AreEqual("Belgenizde 5'den fazla aktif işbirliği eklenemez", _service.AddLaboratuvarIsbirligiParametresiKontrolCount(Isbirligi(ortaklar[0])));

            // An unknown partner gives NotFound. A known partner with an unknown MKPM Uid also
            // gives NotFound, and a request with only a Uid is InvalidRequest.
            var bilinmeyen = Isbirligi(NewUid());
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddLaboratuvarIsbirligiParametresi(bilinmeyen).Status);
            bilinmeyen.IsbirligiLaboratuvarUid = ortaklar[0];
            bilinmeyen.LaboratuvarMKPMleri = new List<string> { NewUid() };
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddLaboratuvarIsbirligiParametresi(bilinmeyen).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.AddLaboratuvarIsbirligiParametresi(new LaboratuvarDetayAdim5Request { Uid = NewUid() }).Status);
        }

        /// <summary>
        /// One cooperation is stored per scope name. The emission, noise and imisyon tables each
        /// return only their own, with noise also taking Titresim, while the general list returns
        /// all five.
        /// </summary>
        [Test]
        public void L7_DomainCooperationTables_FollowTheScopeName()
        {
            var lab = Laboratuvar(_service);
            var ortak = Laboratuvar(_service);
            var uids = new Dictionary<string, string>();
            foreach (var kapsam in new[] { "Emisyon", "Gürültü", "Titresim", "İmisyon", "Su" })
            {
                // Only Emisyon is given the fixed EmisyonKapsami Uid; the other scopes pass null
                // and their name.
                var request = new LaboratuvarDetayAdim5Request { Uid = NewUid(), Guncelleyen = 1, Aktif = true, LaboratuvarUid = lab.Uid, IsbirligiLaboratuvarUid = ortak.Uid, IsbirligiTipiId = IsbirligiTipi.Yurtici.Value, LaboratuvarMKPMleri = new List<string> { Mkpm(kapsam == "Emisyon" ? EmisyonKapsami : null, kapsam).Uid } };
                _service.AddLaboratuvarIsbirligiParametresi(request);
                // Keyed by scope name so that each table assertion can name the cooperation it
                // expects.
                uids[kapsam] = request.Uid;
            }
            var byLab = new LaboratuvarDetayAdim5Request { Uid = lab.Uid, LaboratuvarUid = lab.Uid, Guncelleyen = 1 };

            Assert.AreEqual(uids["Emisyon"], _service.GetLaboratuvarIsbirligiMKPMForEmisyon(byLab).Items.Single().Uid);
            CollectionAssert.AreEquivalent(new[] { uids["Gürültü"], uids["Titresim"] }, _service.GetLaboratuvarIsbirligiMKPMForGurultu(byLab).Items.Select(x => x.Uid));
            Assert.AreEqual(uids["İmisyon"], _service.GetLaboratuvarIsbirligiMKPMForImisyon(byLab).Items.Single().Uid);
            Assert.AreEqual(5, _service.GetLaboratuvarIsbirligiMKPM(byLab).Items.Count);
            // Four of the five cooperations appear in this list.
            Assert.AreEqual(4, _service.GetMkpmIsbirligi(byLab).Items.Count);
            // Single with a predicate only requires ortak to appear exactly once among the
            // partners returned.
            Assert.AreEqual(ortak.Uid, _service.GetIsbirligiLaboratuvarlar(new LaboratuvarRequest { Uid = lab.Uid, Guncelleyen = 1 }, 1, IsbirligiSorgulamaTuru.Hepsi.Value).Result.Items.Single(x => x.Uid == ortak.Uid).Uid);
        }

        /// <summary>
        /// Filtered lists take the certificate dates as yyyy-MM-dd strings, a province id where 0
        /// means no filter, and a file officer Uid.
        /// </summary>
        [Test]
        public void L8_L9_FilteredLaboratories_ByProvinceDatesAndFileOfficer()
        {
            var lab = Laboratuvar(_service);
            // The stored laboratory row is edited through Entity and Update to give it a province,
            // a facility and a certificate period.
            var entity = Entity(lab.Uid);
            entity.IlId = 81;
            entity.TesisId = 9001;
            entity.BelgeBaslangicTarihi = new DateTime(2019, 5, 10);
            entity.BelgeBitisTarihi = new DateTime(2024, 5, 9);
            Update(entity);
            var tumu = new LaboratuvarRequest { Guncelleyen = 1 };
            List<string> Filtreli(string baslangic, string bitis, int il, string sorumlu) =>
                _service.GetLaboratuvarlarFiltreli(tumu, 1, null, null, null, null, baslangic, bitis, il, sorumlu).Result.Items.Select(x => x.Uid).ToList();

            // The exact certificate dates and province 81 match this laboratory alone.
            CollectionAssert.AreEqual(new[] { lab.Uid }, Filtreli("2019-05-10", "2024-05-09", 81, null));
            // A start bound nine days before BelgeBaslangicTarihi still includes the laboratory:
            // its certificate starts on or after the bound.
            CollectionAssert.Contains(Filtreli("2019-05-01", null, 0, lab.DosyaSorumlusuUid), lab.Uid);
            // An end bound one day before BelgeBitisTarihi excludes the laboratory, while the
            // exact end date above includes it.
            CollectionAssert.DoesNotContain(Filtreli(null, "2024-05-08", 0, null), lab.Uid);
            // An unknown file officer Uid filters the laboratory out.
            CollectionAssert.DoesNotContain(Filtreli(null, null, 0, NewUid()), lab.Uid);
            Assert.AreEqual(lab.Uid, _service.GetLaboratuvarlar(new LaboratuvarRequest { Guncelleyen = 1, TesisId = 9001 }).Items.Single().Uid);
            // The Excel variant takes one argument fewer than GetLaboratuvarlarFiltreli, applies
            // the same filters and returns the laboratory name.
            Assert.AreEqual(lab.Ad, _service.GetLaboratuvarlarFiltreliExcel(new LaboratuvarRequest { Guncelleyen = 1, TesisId = 9001 }, null, null, null, null, "2019-05-10", "2024-05-09", 81, lab.DosyaSorumlusuUid).Items.Single().Ad);
        }
    }
}
