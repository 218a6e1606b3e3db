/*
 * Runs integration tests of BasvuruService and DYSService against the shared test database. A
 * one-time setup executes an SQL script first, and helpers then build fixtures: province rows go
 * in over a direct Npgsql connection, while files, MKPM chains and registry laboratories go in
 * through the services or the shared EF context. Each test walks one application type through the
 * service and checks statuses, application numbers and child collections. TestDatabase.Context is
 * shared, so whatever one helper saves is visible to every later service call. Fresh Uids from
 * NewUid and unique names keep repeated runs apart, and province inserts ignore rows that already
 * exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Npgsql;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Test.Helpers;

namespace Syvaza.Test.Jobs
{
    /// <summary>
    /// Tests in this fixture share one database and do not clean up after themselves. Each test
    /// builds its own drafts, laboratories and MKPM rows under new Uids so that assertions such as
    /// Single() or exact counts only see that test's data.
    /// </summary>
    [TestFixture]
    public class BasvuruServiceTests
    {
        /// <summary>
        /// Runs once before any test in the fixture. It reads an SQL script from a sibling project,
        /// located by climbing out of the test output directory, and executes it through the EF
        /// context. If the relative path does not resolve from where the tests run,
        /// File.ReadAllText throws and every test in the fixture fails in setup.
        /// </summary>
        [OneTimeSetUp]
        public void BasvuruKontrol()
        {
            var sql = File.ReadAllText(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../../001_SyvazaBusiness/src/Syvaza.Business/BasvuruKontrol.sql"));
            TestDatabase.Context.Database.ExecuteSqlCommand(sql);
        }

        /// <summary>
        /// Asserts that a service call succeeded. CallerLineNumber fills line with the caller's
        /// line, so the failure message names the failing call, followed by the status DisplayName
        /// and InnerDescription, which carry the service's reason.
        /// </summary>
        private static void Ok(ResponseStatus status, [CallerLineNumber] int line = 0) => Assert.IsTrue(status.IsSuccess, line + ": " + status.DisplayName + " " + status.InnerDescription);

        /// <summary>
        /// Gives a fresh Guid-based key through ToNoDashString on every call, so each fixture row,
        /// request and name suffix is new for each run.
        /// </summary>
        private static string NewUid() => Guid.NewGuid().ToNoDashString();

        // Province rows the services read through their Oracle SQL, under numbers of these tests' own.
        private const int Istanbul = 9734, Uskudar = 97459, Ankara = 9706, Cankaya = 97064;

        /// <summary>
        /// Inserts one province and one district under it. A separate Npgsql connection is opened
        /// from the context's connection string, so the rows are committed at once, apart from any
        /// pending EF changes. Both statements go in one command with named parameters, and ON
        /// CONFLICT DO NOTHING lets every test call this again for the same numbers without a
        /// duplicate-key error.
        /// </summary>
        private static void Il(int ilId, string il, int ilceId, string ilce)
        {
            using (var connection = new NpgsqlConnection(TestDatabase.Context.Database.Connection.ConnectionString))
            using (var command = new NpgsqlCommand(
                "INSERT INTO lab_yeterlik.\"Il\" (\"Id\", \"Ad\") VALUES (@il, @ilAd) ON CONFLICT DO NOTHING; " +
                "INSERT INTO lab_yeterlik.\"Ilce\" (\"Id\", \"Ad\", \"IlId\") VALUES (@ilce, @ilceAd, @il) ON CONFLICT DO NOTHING", connection))
            {
                // The parameter names must match the @il, @ilAd, @ilce and @ilceAd placeholders.
                // @il is used twice: as the province key and as the district's IlId.
                command.Parameters.AddWithValue("il", ilId);
                command.Parameters.AddWithValue("ilAd", il);
                command.Parameters.AddWithValue("ilce", ilceId);
                command.Parameters.AddWithValue("ilceAd", ilce);
                // The connection opens only after the command is built. The using blocks close it
                // again even if ExecuteNonQuery throws.
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Registers a file record through DosyaService and returns its Uid. Tests need it because
        /// the application services reject a DosyaUid that is not registered; B1_Files shows this
        /// with InvalidRelatedEntity for a bare NewUid(). Ad and DosyaYolu both take the given
        /// name, and Guncelleyen is 1, as in most requests here.
        /// </summary>
        private static string Dosya(string ad)
        {
            // The Uid is chosen here, not by the service, so it can be returned without reading
            // the response item.
            var request = new DosyaRequest { Uid = NewUid(), Guncelleyen = 1, Ad = ad, DosyaYolu = ad, Tur = "pdf" };
            Assert.IsTrue(TestDatabase.Service<DosyaService>().AddDosya(request).Status.IsSuccess);
            return request.Uid;
        }

        /// <summary>
        /// Builds one legislation → scope → parameter → method chain and the MKPM row that joins
        /// them. Each call uses new Uids; only the legislation name differs by the caller's suffix,
        /// while scope, parameter and method names repeat ("Su", "pH", "TS 3263" /
        /// "Elektrometrik"). Later assertions rely on these fixed texts, for example "TS 3263 -
        /// Elektrometrik" in B10 and the "ELEKTRO" and "pH" searches in B1_Scope.
        /// </summary>
        private static MKPM Mkpm(string mevzuat)
        {
            var context = TestDatabase.Context;
            var mv = context.Mevzuat.Add(new Mevzuat { Uid = NewUid(), Ad = mevzuat });
            var ka = context.Kapsam.Add(new Kapsam { Uid = NewUid(), Ad = "Su" });
            var pa = context.Parametre.Add(new Parametre { Uid = NewUid(), Ad = "pH" });
            var me = context.Metot.Add(new Metot { Uid = NewUid(), Ad = "TS 3263", Aciklama = "Elektrometrik" });
            // The four parent rows are saved first so that EF fills their generated Ids. The MKPM
            // below copies mv.Id, ka.Id, pa.Id and me.Id, and without this save they would still
            // hold their defaults.
            context.SaveChanges();
            // The MKPM keeps its own copies of each parent's Id, Uid and name (a denormalized
            // row). The services filter and display by these copies, so they must agree with the
            // parent rows just saved.
            var mkpm = context.MKPM.Add(new MKPM
            {
                Uid = NewUid(), Ad = mevzuat + "-Su-pH-TS 3263",
                MevzuatId = mv.Id, MevzuatUid = mv.Uid, Mevzuat = mv.Ad, KapsamId = ka.Id, KapsamUid = ka.Uid, Kapsam = ka.Ad,
                ParametreId = pa.Id, ParametreUid = pa.Uid, Parametre = pa.Ad, MetotId = me.Id, MetotUid = me.Uid, Metot = me.Ad, MetotAciklama = me.Aciklama
            });
            // This second save gives the MKPM its Id. Laboratuvar() copies m.Id into the registry
            // scope parameter.
            context.SaveChanges();
            return mkpm;
        }

        /// <summary>
        /// Walks a competence application from draft to submission: general information, then
        /// address, files, staff, device, scope parameters and cooperation, then the completion
        /// check and completion. Each step feeds later ones through the same genel.Uid, so the
        /// order matters. The general check only passes once staff and a device exist, and
        /// completion only succeeds once everything is present.
        /// </summary>
        [Test]
        public void B1_SubmitCompetenceApplication()
        {
            var service = TestDatabase.Service<BasvuruService>();
            // The address step below refers to this province and district. Without the rows,
            // AddOrUpdateAdresBilgisi answers InvalidRelatedEntity, as B1_GeneralInformation shows
            // with IlId 999.
            Il(Istanbul, "İSTANBUL", Uskudar, "ÜSKÜDAR");

            var genel = BasvuruYeterlikGenelBilgilerHelper.GetBasvuruYeterlikGenelBilgilerRequest();
            // TesisId 7701 is used only by this test; Taslak uses 7702.
            // AktifYeterlikBasvurusuVarMi below is therefore asked about this application's own
            // facility.
            genel.TesisId = 7701;
            genel.AkreditasyonBelgeStatusuId = AkreditasyonBelgeStatusu.Aktif.Value;
            var created = service.AddOrUptadeYeterlik(genel);
            Ok(created.Status);
            BasvuruYeterlikGenelBilgilerHelper.AssertBasvuruYeterlikGenelBilgilerDto(created, genel);
            // A newly created competence application starts in the Taslak status.
            Assert.AreEqual(BasvuruStatusu.Taslak.Value, created.Item.StatuId);
            // UnvanVarmiBasvuru looks for other records with the same laboratory name. The
            // helper's name has no match, so the result is empty.
            Assert.IsEmpty(service.UnvanVarmiBasvuru(genel).Items);
            Assert.IsTrue(service.AktifYeterlikBasvurusuVarMi(new BasvuruRequest { TesisId = 7701 }));

            var adres = BasvuruYeterlikAdresBilgisiHelper.GetBasvuruYeterlikAdresBilgisiRequest();
            // The address request uses the application Uid both as its own Uid and as BasvuruUid.
            // The address is stored on the application rather than as a separate row.
            adres.Uid = adres.BasvuruUid = genel.Uid;
            adres.IlId = Istanbul;
            adres.IlceId = Uskudar;
            adres.BelgeNumarasi = genel.BelgeNumarasi;
            var adresli = service.AddOrUpdateAdresBilgisi(adres);
            Ok(adresli.Status);
            BasvuruYeterlikAdresBilgisiHelper.AssertBasvuruYeterlikAdresBilgisiDto(adresli, adres);
            // The application number is built as "Y-" + IlId + "/0/" + current year. With Istanbul
            // = 9734 this gives "Y-9734/0/" followed by the year. The middle 0 stands where B2 and
            // B4 put the registry laboratory's Id, and a new competence application has no
            // laboratory yet.
            Assert.AreEqual("Y-" + Istanbul + "/0/" + DateTime.Today.Year, adresli.Item.BasvuruNumarasi);

            // Uploads one registered file for each LaboratuvarDosyaTuru with Value up to 12, which
            // is the set the file check requires. B1_Complete stops at 11 and gets
            // PersonelYetkiGorevveSorumlulukListesi back as missing.
            foreach (var tur in Enumeration.GetAll<LaboratuvarDosyaTuru>().Where(x => x.Value <= 12))
            {
                var dosya = BasvuruYeterlikLaboratuvarDosyasiHelper.GetBasvuruYeterlikLaboratuvarDosyasiRequest();
                dosya.BasvuruUid = genel.Uid;
                dosya.DosyaUid = Dosya(tur.DisplayName + ".pdf");
                dosya.DosyaTuruId = tur.Value;
                var dosyali = service.AddYeterlikLaboratuvarDosyasi(dosya);
                Ok(dosyali.Status);
            }
            // YeterlikTamamlaDosyaKontrol returns an empty string when no required file type is
            // missing, and otherwise the missing types' display names.
            Assert.AreEqual("", service.YeterlikTamamlaDosyaKontrol(new BasvuruTamamlaRequest { Uid = genel.Uid, Guncelleyen = 1 }));
            // The general check still fails here because no staff member or device has been added
            // yet. B1_Staff shows the message it returns in that case.
            Assert.AreNotEqual("", service.YeterlikTamamlaGenelKontrol(new BasvuruTamamlaRequest { Uid = genel.Uid, Guncelleyen = 1 }));

            var personel = BasvuruYeterlikLaboratuvarPersoneliHelper.GetBasvuruYeterlikLaboratuvarPersoneliRequest();
            personel.BasvuruUid = genel.Uid;
            // The TCNo is fixed so that TCNoVarmi-style lookups have a value to match. Gorevler
            // and Unvanlar carry role and title ids as strings.
            personel.TCNo = "12345678901";
            personel.Gorevler = new List<string> { "1" };
            personel.Unvanlar = new List<string> { "2" };
            var personelli = service.AddYeterlikLaboratuvarPersoneli(personel);
            Ok(personelli.Status);
            // The response is the whole application, so its staff list can be counted right after
            // the add.
            Assert.AreEqual(1, personelli.Item.LaboratuvarPersonelleri.Count);
            // Attaches a training file to the staff member just added, by PersonelUid. An unknown
            // PersonelUid gives InvalidRelatedEntity, as B1_Staff shows.
            var egitim = service.AddPersonelEgitimDosya(new PersonelEgitimRequest { Uid = NewUid(), Guncelleyen = 1, PersonelUid = personel.Uid, DosyaUid = Dosya("egitim.pdf"), DosyaAdi = "egitim.pdf" });
            Ok(egitim.Status);
            // The role list for this person holds the single role "1" given above.
            Assert.AreEqual(1, service.GetBasvuruLaboratuvarPersoneliGorevi(new BasvuruYeterlikLaboratuvarPersoneliGoreviRequest { Uid = personel.Uid, Guncelleyen = 1, PersonelUid = personel.Uid }).Items.Count);

            var cihaz = BasvuruYeterlikLaboratuvarCihaziHelper.GetBasvuruYeterlikLaboratuvarCihaziRequest();
            cihaz.BasvuruUid = genel.Uid;
            // KullanimBitis is null, so the device has no end date. B1_Devices shows that a device
            // whose usage window has ended is left out of the application's device list.
            cihaz.KullanimBitis = null;
            var cihazli = service.AddYeterlikLaboratuvarCihazi(cihaz);
            Ok(cihazli.Status);
            // CihazSeriNoVarmi returns the devices with the same serial number. Only this device
            // has it so far, so one match is expected.
            Assert.AreEqual(1, service.CihazSeriNoVarmi(cihaz).Items.Count);
            // With at least one staff member and one device, the general check now returns an
            // empty string.
            Assert.AreEqual("", service.YeterlikTamamlaGenelKontrol(new BasvuruTamamlaRequest { Uid = genel.Uid, Guncelleyen = 1 }));

            var mkpm = Mkpm("Su Kirliliği Kontrolü Yönetmeliği " + NewUid());
            // Adding by legislation creates one scope parameter row for each MKPM under the listed
            // Mevzuat Uids. This fresh legislation has one MKPM, so the count is 1.
            var parametreler = new BasvuruYeterlikBelgeParametreleriRequest { Uid = genel.Uid, Guncelleyen = 1, Mevzuatlar = new List<string> { mkpm.MevzuatUid } };
            var kapsamli = service.AddYeterlikBelgeParametreleri(parametreler);
            Ok(kapsamli.Status);
            Assert.AreEqual(1, kapsamli.Item.BelgeParametreleri.Count);

            // The helper builds a parameter request around the given method Uid. MKPMUid and the
            // device list are then tied to this test's own rows.
            var parametre = BasvuruYeterlikBelgeParametresiHelper.GetBasvuruYeterlikBelgeParametresiRequest(mkpm.MetotUid);
            parametre.BasvuruUid = genel.Uid;
            parametre.MKPMUid = mkpm.Uid;
            parametre.LaboratuvarCihazlari = new List<string> { cihaz.Uid };
            // MKPMVarmi finds the row already added for this MKPM by the legislation step, so it
            // returns one match.
            Assert.AreEqual(1, service.MKPMVarmi(parametre).Items.Count);
            var parametreli = service.AddYeterlikBelgeParametresi(parametre);
            Ok(parametreli.Status);
            // The count becomes 2 although the MKPM is the same. The single-parameter add stores
            // its own row next to the one created from the legislation.
            Assert.AreEqual(2, parametreli.Item.BelgeParametreleri.Count);

            // A cooperation entry of type 2 carries a foreign laboratory name and KPM text instead
            // of a registry laboratory. It is valid for one year from today.
            var isbirligi = new BasvuruYeterlikIsbirligiParametresiRequest { Uid = NewUid(), Guncelleyen = 1, BasvuruUid = genel.Uid, IsbirligiTipiId = 2, YurtDisiLaboratuvarAdi = "Lab GmbH", YurtDisiKpm = "pH", BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today.AddYears(1) };
            var isbirlikli = service.AddIsbirligiParametresi(isbirligi);
            Ok(isbirlikli.Status);
            Assert.AreEqual(1, isbirlikli.Item.IsbirligiParametreleri.Count);

            var tamamla = new BasvuruTamamlaRequest { Uid = genel.Uid, Guncelleyen = 1 };
            // YeterlikTamamlaKontrol runs the file and general checks together. It must succeed
            // before YeterlikTamamla; on an incomplete draft it answers Invalid, and
            // YeterlikTamamla answers NotFound (see B1_Complete).
            var kontrol = service.YeterlikTamamlaKontrol(tamamla);
            Ok(kontrol.Status);
            var tamam = service.YeterlikTamamla(tamamla);
            Ok(tamam.Status);
            // With no file owner set, completion moves the application to
            // BasvuruSorumlusuAtamasiBekliyor. B1_Complete shows that with an owner it goes to
            // BasvuruIncelemeSureci instead.
            Assert.AreEqual(BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.Value, tamam.Item.StatuId);
        }
    
        /// <summary>
        /// Collects the registry rows that Laboratuvar() creates, so tests can pass their Uids and
        /// Ids to the application helpers and compare responses against them.
        /// </summary>
        private class Lab
        {
            public Laboratuvar Laboratuvar;
            public LaboratuvarPersoneli Personel;
            public Kullanici Sorumlu;
            /// <summary>
            /// The only MKPM in the laboratory's scope. B3 lists it for removal, B8 suspends it and
            /// the cooperation test offers it.
            /// </summary>
            public MKPM Mkpm;
        }

        // A certified laboratory with its staff, device, file and one scope parameter, as the registry holds it.
        private static Lab Laboratuvar()
        {
            // The laboratory and the user are saved before the child rows so that
            // lab.Laboratuvar.Id is generated. Staff, device, file and scope rows all copy that Id
            // along with the Uid.
            var context = TestDatabase.Context;
            var lab = new Lab { Mkpm = Mkpm("Hava Kalitesi Yönetmeliği " + NewUid()) };
            // The laboratory's name gets a NewUid suffix so that UnvanVarmi in B5 and
            // UnvanVarmiBasvuru in B1_GeneralInformation match exactly this laboratory.
            // BasvuruNumarasi is stored as a literal and never recomputed.
            lab.Laboratuvar = context.Laboratuvar.Add(new Laboratuvar { Uid = NewUid(), Ad = "Çevre Lab " + NewUid(), IlId = Istanbul, Il = "İSTANBUL", LaboratuvarTuruId = 1, LaboratuvarTuru = "Özel", BasvuruNumarasi = "Y-34/1/2020" });
            // The user serves as file owner (Sorumlu) in every request built from this laboratory.
            lab.Sorumlu = context.Kullanici.Add(new Kullanici { Uid = NewUid(), Ad = "Ayşe", Soyad = "Yılmaz" });
            context.SaveChanges();
            // Exactly one staff member, one device, one file and one scope parameter are created.
            // B2 checks that the copied application holds one of each.
            lab.Personel = context.LaboratuvarPersoneli.Add(new LaboratuvarPersoneli { Uid = NewUid(), Ad = "Mehmet", Soyad = "Demir", LaboratuvarId = lab.Laboratuvar.Id, LaboratuvarUid = lab.Laboratuvar.Uid, PersonelIseBaslangicTarihi = DateTime.Today });
            context.LaboratuvarCihazi.Add(new LaboratuvarCihazi { Uid = NewUid(), Ad = "pH metre", LaboratuvarId = lab.Laboratuvar.Id, LaboratuvarUid = lab.Laboratuvar.Uid, SeriNo = "PH-1", KullanimBaslangic = DateTime.Today });
            context.LaboratuvarDosyalari.Add(new LaboratuvarDosyasi { Uid = NewUid(), LaboratuvarId = lab.Laboratuvar.Id, LaboratuvarUid = lab.Laboratuvar.Uid, DosyaTuruId = 1, DosyaUid = Dosya("imza.pdf") });
            var m = lab.Mkpm;
            // The registry scope row repeats every Id, Uid and name of its MKPM, with limits 1 to
            // 14. The services read these copies when building applications that change or suspend
            // scope.
            context.LaboratuvarBelgeParametresi.Add(new LaboratuvarBelgeParametresi
            {
                Uid = NewUid(), LaboratuvarId = lab.Laboratuvar.Id, LaboratuvarUid = lab.Laboratuvar.Uid, MKPMId = m.Id, MKPMUid = m.Uid, MKPM = m.Ad,
                MevzuatId = m.MevzuatId, MevzuatUid = m.MevzuatUid, Mevzuat = m.Mevzuat, KapsamId = m.KapsamId, KapsamUid = m.KapsamUid, Kapsam = m.Kapsam,
                ParametreId = m.ParametreId, ParametreUid = m.ParametreUid, Parametre = m.Parametre, MetotId = m.MetotId, MetotUid = m.MetotUid, Metot = m.Metot, MetotAciklama = m.MetotAciklama, Altlimit = "1", Ustlimit = "14"
            });
            // One save commits the staff, device, file and scope rows together.
            context.SaveChanges();
            return lab;
        }

        // A draft competence application with its address, as B1 starts it.
        private static BasvuruYeterlikGenelBilgilerRequest Taslak(BasvuruService service)
        {
            // Every draft needs this province and district for its address. Il ignores conflicts,
            // so calling it for each draft is harmless.
            Il(Istanbul, "İSTANBUL", Uskudar, "ÜSKÜDAR");
            var genel = BasvuruYeterlikGenelBilgilerHelper.GetBasvuruYeterlikGenelBilgilerRequest();
            // Drafts use TesisId 7702, and B10 and B11 filter their lists by it. The laboratory
            // name gets a fresh suffix so that name filters return only this draft.
            genel.TesisId = 7702;
            genel.LaboratuvarAdi = "Deney Lab " + NewUid();
            genel.AkreditasyonBelgeStatusuId = AkreditasyonBelgeStatusu.Aktif.Value;
            Ok(service.AddOrUptadeYeterlik(genel).Status);
            var adres = BasvuruYeterlikAdresBilgisiHelper.GetBasvuruYeterlikAdresBilgisiRequest();
            // Unlike B1, the address leaves BelgeNumarasi as the helper sets it. Only the
            // application link and the province and district are set here.
            adres.Uid = adres.BasvuruUid = genel.Uid;
            adres.IlId = Istanbul;
            adres.IlceId = Uskudar;
            Ok(service.AddOrUpdateAdresBilgisi(adres).Status);
            return genel;
        }

        /// <summary>
        /// Creates a certificate renewal for a registry laboratory, then a second renewal through
        /// AddBelgeYenilemeMevcutOlmayan, which fills the new application from the laboratory's
        /// registry rows.
        /// </summary>
        [Test]
        public void B2_RenewCertificate()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var lab = Laboratuvar();

            // The helper receives two registered files (a receipt and an invoice), the file owner,
            // the laboratory and a staff member. B2_B8 shows NotFound when the laboratory or file
            // owner is missing and InvalidRelatedEntity when a file is unregistered.
            var request = BasvuruBelgeYenilemeHelper.GetBasvuruBelgeYenilemeRequest(Dosya("dekont.pdf"), lab.Sorumlu.Uid, Dosya("fatura.pdf"), lab.Laboratuvar.Uid, lab.Personel.Uid);
            var response = service.AddOrUpdateBelgeYenileme(request);
            Ok(response.Status);
            Assert.AreEqual(BasvuruTipi.BelgeYenileme.Value, response.Item.TipId);
            Assert.AreEqual(lab.Laboratuvar.Uid, response.Item.LaboratuvarUid);
            // A renewal has no province in its number: "Y-0/" + laboratory Id + "/" + year. For a
            // laboratory with Id 15 this would read "Y-0/15/" followed by the year.
            Assert.AreEqual("Y-0/" + lab.Laboratuvar.Id + "/" + DateTime.Today.Year, response.Item.BasvuruNumarasi);

            // Only the laboratory Uid and Guncelleyen are given. A missing LaboratuvarUid gives
            // InvalidRequest and an unknown one gives NotFound (see B2_B8).
            var mevcutOlmayan = service.AddBelgeYenilemeMevcutOlmayan(new BasvuruBelgeYenilemeRequest { LaboratuvarUid = lab.Laboratuvar.Uid, Guncelleyen = 1 });
            Ok(mevcutOlmayan.Status);
            var kopya = service.GetBasvuru(new BasvuruRequest { Uid = mevcutOlmayan.Item.Uid, Guncelleyen = 1 }).Item;
            // The copied application skips the draft stage and waits for a file owner to be
            // assigned.
            Assert.AreEqual(BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.Value, kopya.StatuId);
            // Each child list holds exactly the one row that Laboratuvar() put in the registry.
            Assert.AreEqual(1, kopya.BelgeParametreleri.Count);
            Assert.AreEqual(1, kopya.LaboratuvarPersonelleri.Count);
            Assert.AreEqual(1, kopya.LaboratuvarCihazlari.Count);
            Assert.AreEqual(1, kopya.LaboratuvarDosyalari.Count);
        }

        /// <summary>
        /// Builds one scope-change application that adds a new MKPM under a new legislation and
        /// removes the laboratory's existing MKPM. It then checks the add and remove lists,
        /// repeated saves, and a third save that is refused.
        /// </summary>
        [Test]
        public void B3_ExtendAndNarrowScope()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var lab = Laboratuvar();
            var yeni = Mkpm("Toprak Kirliliği Yönetmeliği " + NewUid());

            var request = BasvuruKapsamDuzenlemeHelper.GetBasvuruKapsamDuzenlemeRequest(Dosya("dekont.pdf"), lab.Sorumlu.Uid, Dosya("fatura.pdf"), lab.Laboratuvar.Uid, lab.Personel.Uid, yeni.MevzuatUid);
            // EklenicekBelgeParametreleri names MKPMs to add along with their limits.
            // YeniCikanParametreler lists registry MKPM Uids to remove.
            request.EklenicekBelgeParametreleri.Add(new BasvuruBelgeParametresiDto { MKPMUid = yeni.Uid, Altlimit = "0", Ustlimit = "10" });
            request.YeniCikanParametreler.Add(lab.Mkpm.Uid);
            var response = service.AddOrUpdateKapsamDuzenleme(request);
            Ok(response.Status);
            Assert.AreEqual(BasvuruTipi.KapsamGenisletmeDaraltma.Value, response.Item.TipId);
            // Single() requires exactly one row to add and one to remove.
            Assert.AreEqual(yeni.Uid, response.Item.EklenicekBelgeParametreleri.Single().MKPMUid);
            Assert.AreEqual(lab.Mkpm.Uid, response.Item.CikarilacakBelgeParametreleri.Single().MKPMUid);

            // The same two lists can also be read back by the application Uid through separate
            // calls.
            var eklenecek = service.GetBasvuruEklenecekBelgeParametresi(new BasvuruYeterlikBelgeParametresiRequest { Uid = request.Uid, Guncelleyen = 1 });
            Assert.AreEqual(yeni.Uid, eklenecek.Items.Single().MKPMUid);
            var cikarilacak = service.GetBasvuruCikarilacakBelgeParametresi(new BasvuruYeterlikCikarilacakBelgeParametresiRequest { Uid = request.Uid, Guncelleyen = 1 });
            Assert.AreEqual(lab.Mkpm.Uid, cikarilacak.Items.Single().MKPMUid);

            // saved again with the same parameter to add: it is kept once
            request.YeniCikanParametreler.Clear();
            // The same request is saved again with the same Uid. The assertion after it shows the
            // add list still holds one row, not two.
            Ok(service.AddOrUpdateKapsamDuzenleme(request).Status);
            Assert.AreEqual(1, service.GetBasvuruEklenecekBelgeParametresi(new BasvuruYeterlikBelgeParametresiRequest { Uid = request.Uid, Guncelleyen = 1 }).Items.Count);
            request.YeniCikanParametreler.Add(lab.Mkpm.Uid);
            // The third save lists the registry MKPM for removal again, and the service answers
            // InvalidRequest.
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddOrUpdateKapsamDuzenleme(request).Status);
        }

        /// <summary>
        /// Creates an address-change application that moves a registry laboratory from its Istanbul
        /// province to Ankara/Cankaya. It checks the number and the province and district names
        /// stored on the application.
        /// </summary>
        [Test]
        public void B4_ApplyForAddressChange()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var lab = Laboratuvar();
            // The new province and district must exist. IlId 999 gives InvalidRelatedEntity in
            // B2_B8.
            Il(Ankara, "ANKARA", Cankaya, "ÇANKAYA");

            var request = BasvuruAdresDegisikligiHelper.GetBasvuruAdresDegisikligiRequest(lab.Sorumlu.Uid, lab.Laboratuvar.Uid, lab.Personel.Uid);
            request.IlId = Ankara;
            request.IlceId = Cankaya;
            var response = service.AddOrUpdateAdresDegisikligi(request);
            Ok(response.Status);
            Assert.AreEqual(BasvuruTipi.AdresDegisikligi.Value, response.Item.TipId);
            // The number takes the new province: "Y-" + 9706 + "/" + laboratory Id + "/" + year.
            Assert.AreEqual("Y-" + Ankara + "/" + lab.Laboratuvar.Id + "/" + DateTime.Today.Year, response.Item.BasvuruNumarasi);
            // The province and district names are read straight from the entity, because the
            // stored application keeps their names copied from the Il and Ilce rows.
            var basvuru = TestDatabase.Context.Basvuru.Single(x => x.Uid == request.Uid);
            Assert.AreEqual("ANKARA", basvuru.Il);
            Assert.AreEqual("ÇANKAYA", basvuru.Ilce);
        }

        /// <summary>
        /// Creates a title-change application. Before that, it checks that UnvanVarmi detects a
        /// title already held by a laboratory.
        /// </summary>
        [Test]
        public void B5_ApplyForTitleChange()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var lab = Laboratuvar();

            var request = BasvuruUnvanDegisikligiHelper.GetBasvuruUnvanDegisikligiRequest(lab.Sorumlu.Uid, "", lab.Laboratuvar.Uid, lab.Personel.Uid);
            // Set to the registry laboratory's own name, the title matches that laboratory, so
            // UnvanVarmi returns one row.
            request.Unvan = lab.Laboratuvar.Ad;
            Assert.AreEqual(1, service.UnvanVarmi(request).Items.Count);
            // A fresh title gives an empty result, and the application is then stored with this
            // title.
            request.Unvan = "Yeni Ünvan Lab " + NewUid();
            Assert.IsEmpty(service.UnvanVarmi(request).Items);

            var response = service.AddOrUpdateUnvanDegisikligi(request);
            Ok(response.Status);
            Assert.AreEqual(BasvuruTipi.UnvanDegisikligi.Value, response.Item.TipId);
            Assert.AreEqual(request.Unvan, response.Item.Unvan);
        }

        /// <summary>
        /// Creates a certificate-cancellation application for a registry laboratory. The reason id
        /// from the helper and the laboratory Uid must come back unchanged.
        /// </summary>
        [Test]
        public void B6_CancelCertificate()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var lab = Laboratuvar();

            var request = BasvuruBelgeIptalHelper.GetBasvuruBelgeIptalRequest("", lab.Sorumlu.Uid, lab.Laboratuvar.Uid, lab.Personel.Uid);
            var response = service.AddOrUpdateBelgeIptal(request);
            Ok(response.Status);
            Assert.AreEqual(BasvuruTipi.BelgeIptal.Value, response.Item.TipId);
            Assert.AreEqual(request.BelgeIptalNedeniId, response.Item.BelgeIptalNedeniId);
            Assert.AreEqual(lab.Laboratuvar.Uid, response.Item.LaboratuvarUid);
        }

        /// <summary>
        /// Creates a certificate-suspension application. The suspension reason and SuresizMi flag
        /// from the helper must come back unchanged; B7_Updating changes them on a second save.
        /// </summary>
        [Test]
        public void B7_SuspendCertificate()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var lab = Laboratuvar();

            var request = BasvuruBelgeAskiHelper.GetBasvuruBelgeAskiRequest("", lab.Sorumlu.Uid, lab.Laboratuvar.Uid, lab.Personel.Uid);
            var response = service.AddOrUpdateBelgeAski(request);
            Ok(response.Status);
            Assert.AreEqual(BasvuruTipi.BelgeAski.Value, response.Item.TipId);
            Assert.AreEqual(request.BelgeAskiNedeniId, response.Item.BelgeAskiNedeniId);
            Assert.AreEqual(request.SuresizMi, response.Item.SuresizMi);
        }

        /// <summary>
        /// Creates a scope-suspension application that names the laboratory's only MKPM by its
        /// legislation, scope, parameter and method Uids rather than by the MKPM Uid.
        /// </summary>
        [Test]
        public void B8_SuspendPartOfScope()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var lab = Laboratuvar();
            var m = lab.Mkpm;

            var request = BasvuruKapsamAskiHelper.GetBasvuruKapsamAskiRequest("", lab.Sorumlu.Uid, lab.Laboratuvar.Uid, lab.Personel.Uid, m.MevzuatUid);
            // The removal row is matched to the registry scope through these four Uids. The
            // response fills in the parameter name, and an unknown MevzuatUid gives
            // InvalidRelatedEntity (see B2_B8).
            request.CikarilacakBelgeParametreleri.Add(new BasvuruCikarilacakBelgeParametresiDto { MevzuatUid = m.MevzuatUid, KapsamUid = m.KapsamUid, ParametreUid = m.ParametreUid, MetotUid = m.MetotUid, Aciklama = "askı" });
            var response = service.AddOrUpdateKapsamAski(request);
            Ok(response.Status);
            Assert.AreEqual(BasvuruTipi.KapsamAski.Value, response.Item.TipId);
            Assert.AreEqual(m.Parametre, response.Item.CikarilacakBelgeParametreleri.Single().Parametre);
            var cikarilacak = service.GetBasvuruCikarilacakBelgeParametresi(new BasvuruYeterlikCikarilacakBelgeParametresiRequest { Uid = request.Uid, Guncelleyen = 1 });
            Assert.AreEqual(m.MetotUid, cikarilacak.Items.Single().MetotUid);
        }

        /// <summary>
        /// Works on a draft through the read, update, status, lookup and delete calls used while an
        /// application is processed. Guncelleyen 2 shows that these calls accept an updater other
        /// than the creator.
        /// </summary>
        [Test]
        public void B9_ProcessApplication()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            var request = new BasvuruRequest { Uid = taslak.Uid, Guncelleyen = 2 };

            Ok(service.GetBasvuru(request).Status);
            // The draft shows up in the competence list, in the candidate laboratory list and as
            // the source for an audit.
            Assert.IsTrue(service.GetBasvuruYeterlik(request).Items.Any(x => x.Uid == taslak.Uid));
            Assert.IsTrue(service.GetBasvuruAdayLaboratuvar(request).Items.Any(x => x.Uid == taslak.Uid));
            Assert.AreEqual(taslak.Uid, service.GetBasvurudanDenetim(request).Item.Uid);

            request.Aciklama = "İncelendi";
            var updated = service.UpdateBasvuru(request);
            Ok(updated.Status);
            Assert.AreEqual("İncelendi", updated.Item.Aciklama);

            // StatuGuncelle sets whatever StatuId it is given and returns the application,
            // including the LaboratuvarUid linked to it.
            var statu = service.StatuGuncelle(new BasvuruYeterlikGenelBilgilerRequest { Uid = taslak.Uid, Guncelleyen = 2, StatuId = BasvuruStatusu.YerindeIncelemeDenetimSureci.Value });
            Ok(statu.Status);
            Assert.AreEqual(BasvuruStatusu.YerindeIncelemeDenetimSureci.Value, statu.Item.StatuId);
            var laboratuvarUid = statu.Item.LaboratuvarUid;
            // GetBasvuruNumarasi is called with the laboratory Uid in the Uid field and returns
            // this laboratory's single application.
            Assert.AreEqual(taslak.Uid, service.GetBasvuruNumarasi(new BasvuruRequest { Uid = laboratuvarUid, Guncelleyen = 2 }).Items.Single().Uid);

            var taslak2 = Taslak(service);
            // A second draft is deleted while still in Taslak. B9_DeleteApplication shows that
            // once the application is out of draft, DeleteBasvuru throws instead.
            Ok(service.DeleteBasvuru(new BasvuruRequest { Uid = taslak2.Uid, Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetBasvuru(new BasvuruRequest { Uid = taslak2.Uid, Guncelleyen = 1 }).Status);
        }

        /// <summary>
        /// Lists and searches drafts. A paged, filtered query finds the draft, then the
        /// per-application lookups return the legislation, scope, parameter and method of the one
        /// MKPM added under it.
        /// </summary>
        [Test]
        public void B10_ListAndSearchApplications()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            var mkpm = Mkpm("Gürültü Yönetmeliği " + NewUid());
            Ok(service.AddYeterlikBelgeParametreleri(new BasvuruYeterlikBelgeParametreleriRequest { Uid = taslak.Uid, Guncelleyen = 1, Mevzuatlar = new List<string> { mkpm.MevzuatUid } }).Status);

            // The arguments are page 1, the laboratory name, both date bounds set to today as
            // short date strings, type Yeterlik and status Taslak. The unique name narrows the
            // result to this draft. The call returns a task, and .Result blocks until it finishes.
            var page = service.GetBasvurular(new BasvuruRequest { Guncelleyen = 1, TesisId = 7702 }, 1, null, taslak.LaboratuvarAdi, null, DateTime.Today.ToShortDateString(), DateTime.Today.ToShortDateString(), BasvuruTipi.Yeterlik.Value, BasvuruStatusu.Taslak.Value).Result;
            Assert.AreEqual(taslak.Uid, page.Items.Single().Uid);

            var request = new BasvuruRequest { Uid = taslak.Uid, Guncelleyen = 1 };
            // The lookups return key/value pairs. The value holds the display text and the key
            // holds a Uid, as the scope assertion compares its Key with KapsamUid.
            Assert.AreEqual(mkpm.Mevzuat, service.GetBasvuruMevzuatlar(request).Single().Value);
            Assert.AreEqual(mkpm.KapsamUid, service.GetBasvuruKapsamlar(request).Single().Key);
            Assert.AreEqual(mkpm.Parametre, service.GetBasvuruParametreler(request).Single().Value);
            // The method text joins the method name and its description with " - ". The
            // method-number lookup returns the description alone.
            Assert.AreEqual("TS 3263 - Elektrometrik", service.GetBasvuruMetotlar(request).Single().Value);
            Assert.AreEqual("Elektrometrik", service.GetBasvuruMetotNumaralari(request).Single().Value);
            // GetBasvurularByMKPM starts from an MKPM Uid and returns the names of the
            // applications that hold it.
            Assert.AreEqual(taslak.LaboratuvarAdi, service.GetBasvurularByMKPM(new Syvaza.Core.Models.BaseRequest { Uid = mkpm.Uid, Guncelleyen = 1 }).Single().Value);

            // GetBasvurularForDYSService returns the application only after its status is moved to
            // BelgeOnaySureci.
            Ok(service.StatuGuncelle(new BasvuruYeterlikGenelBilgilerRequest { Uid = taslak.Uid, Guncelleyen = 1, StatuId = BasvuruStatusu.BelgeOnaySureci.Value }).Status);
            Assert.IsTrue(service.GetBasvurularForDYSService().Items.Any(x => x.Uid == taslak.Uid));
        }

        /// <summary>
        /// Checks the three spreadsheet exports: the application list, the scope parameters of one
        /// application, and the laboratories that hold one MKPM.
        /// </summary>
        [Test]
        public void B11_ExportLists()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            var mkpm = Mkpm("Atık Su Yönetmeliği " + NewUid());
            Ok(service.AddYeterlikBelgeParametreleri(new BasvuruYeterlikBelgeParametreleriRequest { Uid = taslak.Uid, Guncelleyen = 1, Mevzuatlar = new List<string> { mkpm.MevzuatUid } }).Status);

            // Only the start date is given, with no end date, and the last argument is 0 rather
            // than a status value. The list is filtered by the 7702 facility and type Yeterlik.
            var basvurular = service.GetBasvurularExcel(new BasvuruRequest { Guncelleyen = 1, TesisId = 7702 }, null, null, DateTime.Today.ToShortDateString(), null, BasvuruTipi.Yeterlik.Value, 0);
            Ok(basvurular.Status);
            Assert.IsTrue(basvurular.Items.Any(x => x.Laboratuvar == taslak.LaboratuvarAdi));

            // The lowercase "ph" filter finds the "pH" parameter, so the test expects the
            // parameter filter to ignore case.
            var parametreler = service.GetBasvuruBelgeParametresiExcel(new BasvuruYeterlikBelgeParametresiRequest { BasvuruUid = taslak.Uid, Guncelleyen = 1 }, "ph", null, null, null, null, null);
            Ok(parametreler.Status);
            Assert.AreEqual(1, parametreler.Items.Count);

            var etken = service.GetEtkenExcel(new Syvaza.Core.Models.BaseRequest { Uid = mkpm.Uid, Guncelleyen = 1 });
            Ok(etken.Status);
            // The exported rows are read in order: a candidate-laboratories heading, this draft's
            // laboratory, a blank separator, then a laboratories heading. No registry laboratory
            // holds this fresh MKPM, so nothing follows the second heading.
            CollectionAssert.AreEqual(new[] { "ADAY LABORATUVARLAR", taslak.LaboratuvarAdi, "", "LABORATUVARLAR" }, etken.Items.Select(x => x.Laboratuvar));
        }

        /// <summary>
        /// Records a document-system approval for a draft through DYSService. It checks the stored
        /// DYSOnayi row, the application's move to BelgeOnaySureci and the joined read-back from
        /// GetDYS.
        /// </summary>
        [Test]
        public void D1_SendCertificateToDysAndRecordIt()
        {
            var basvuruService = TestDatabase.Service<BasvuruService>();
            var service = TestDatabase.Service<DYSService>();
            var taslak = Taslak(basvuruService);
            // A user is saved to the shared context so that the DYS request can name a file owner
            // with a real Uid.
            var sorumlu = TestDatabase.Context.Kullanici.Add(new Kullanici { Uid = NewUid(), Ad = "Ayşe", Soyad = "Yılmaz" });
            TestDatabase.Context.SaveChanges();

            var request = DYSHelper.GetDYSRequest(sorumlu.Uid, taslak.Uid);
            // The helper is given the draft Uid, and BasvuruUid is also set explicitly, so the
            // approval row refers to the draft.
            request.BasvuruUid = taslak.Uid;
            var response = service.AddDYSUpdateBasvuru(request);
            Ok(response.Status);
            // The approval row is stored under the request's own Uid, and its DosyaSorumlusu holds
            // the owner's first name.
            var onay = TestDatabase.Context.DYSOnayi.Single(x => x.Uid == request.Uid);
            DYSHelper.AssertDYSOnayi(onay, request);
            Assert.AreEqual("Ayşe", onay.DosyaSorumlusu);
            Assert.AreEqual(BasvuruStatusu.BelgeOnaySureci.Value, basvuruService.GetBasvuru(new BasvuruRequest { Uid = taslak.Uid, Guncelleyen = 1 }).Item.StatuId);

            var dys = service.GetDYS(request);
            Ok(dys.Status);
            // GetDYS joins the approval with its application and returns the certificate number
            // and laboratory name taken from the draft, plus the owner's name.
            Assert.AreEqual(taslak.BelgeNumarasi, dys.Item.BelgeNumarasi);
            Assert.AreEqual(taslak.LaboratuvarAdi, dys.Item.Laboratuvar);
            Assert.AreEqual("Ayşe", dys.Item.DosyaSorumlusuAdi);
        }

        /// <summary>
        /// DYSService refuses a request without an updater and answers NotFound for an unknown
        /// application. It also answers NotFound when a real draft has no approval recorded.
        /// </summary>
        [Test]
        public void D1_InvalidRequestAndUnknownApplicationOrOwner()
        {
            var service = TestDatabase.Service<DYSService>();
            var request = DYSHelper.GetDYSRequest();
            // Guncelleyen 0 makes the request invalid for both the write and the read.
            request.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddDYSUpdateBasvuru(request).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.GetDYS(request).Status);

            request.Guncelleyen = 1;
            request.BasvuruUid = NewUid();
            Assert.AreEqual(ResponseStatus.NotFound, service.AddDYSUpdateBasvuru(request).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetDYS(request).Status);
            // The draft exists, but no approval was added for it, so GetDYS still finds nothing.
            request.BasvuruUid = Taslak(TestDatabase.Service<BasvuruService>()).Uid;
            Assert.AreEqual(ResponseStatus.NotFound, service.GetDYS(request).Status);
        }
    
        /// <summary>
        /// Runs the rejection paths for general information and address: a missing updater, an
        /// unknown application, and an unknown province or district with its description text. It
        /// then shows that assigning a file owner moves an application into review.
        /// </summary>
        [Test]
        public void B1_GeneralInformationAndAddress_InvalidAndUnknownInput()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var genel = BasvuruYeterlikGenelBilgilerHelper.GetBasvuruYeterlikGenelBilgilerRequest();
            genel.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddOrUptadeYeterlik(genel).Status);

            var adres = BasvuruYeterlikAdresBilgisiHelper.GetBasvuruYeterlikAdresBilgisiRequest();
            // The address request carries the helper's Uid, which no application has.
            Assert.AreEqual(ResponseStatus.NotFound, service.AddOrUpdateAdresBilgisi(adres).Status);
            var taslak = Taslak(service);
            adres.Uid = adres.BasvuruUid = taslak.Uid;
            adres.IlId = 999;
            var il = service.AddOrUpdateAdresBilgisi(adres).Status;
            // An unknown province gives InvalidRelatedEntity, and InnerDescription names the
            // province as the missing entity.
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, il);
            Assert.AreEqual("il tanımlı değil", il.InnerDescription);
            adres.IlId = Istanbul;
            // With a valid province, an unknown district gets its own description, so the province
            // is checked before the district.
            adres.IlceId = 999;
            Assert.AreEqual("ilce tanımlı değil", service.AddOrUpdateAdresBilgisi(adres).Status.InnerDescription);

            // staff who update the general information as file owner move an application waiting for one into review
            var sorumlu = TestDatabase.Context.Kullanici.Add(new Kullanici { Uid = NewUid(), Ad = "Ayşe", Soyad = "Yılmaz" });
            TestDatabase.Context.SaveChanges();
            // The status is first set to BasvuruSorumlusuAtamasiBekliyor so that setting the owner
            // below can move the application.
            Ok(service.StatuGuncelle(new BasvuruYeterlikGenelBilgilerRequest { Uid = taslak.Uid, Guncelleyen = 1, StatuId = BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.Value }).Status);
            // The test clears TesisId before resubmitting the general information with a file
            // owner.
            taslak.TesisId = 0;
            taslak.DosyaSorumlusu = sorumlu.Uid;
            var atanan = service.AddOrUptadeYeterlik(taslak);
            Ok(atanan.Status);
            Assert.AreEqual(BasvuruStatusu.BasvuruIncelemeSureci.Value, atanan.Item.StatuId);
            // The owner shown on the application is the user's first and last name joined by one
            // space.
            Assert.AreEqual("Ayşe Yılmaz", atanan.Item.DosyaSorumlusu);

            // UnvanVarmiBasvuru is given a new registry laboratory's name in upper case and finds
            // it once, so the test expects the name match to ignore case.
            Assert.AreEqual(1, service.UnvanVarmiBasvuru(new BasvuruYeterlikGenelBilgilerRequest { Uid = NewUid(), Guncelleyen = 1, LaboratuvarAdi = Laboratuvar().Laboratuvar.Ad.ToUpper() }).Items.Count);
        }

        /// <summary>
        /// Covers application files: an unregistered file is refused, then a file is added,
        /// switched off, deleted by two different calls, and a certificate attachment is added.
        /// </summary>
        [Test]
        public void B1_Files_AddSwitchOffDeleteAndCertificate()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            var dosya = BasvuruYeterlikLaboratuvarDosyasiHelper.GetBasvuruYeterlikLaboratuvarDosyasiRequest();
            dosya.BasvuruUid = taslak.Uid;
            dosya.DosyaUid = NewUid();
            // The DosyaUid has no file record behind it, so the service answers
            // InvalidRelatedEntity.
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddYeterlikLaboratuvarDosyasi(dosya).Status);

            dosya.DosyaUid = Dosya("ruhsat.pdf");
            BasvuruYeterlikLaboratuvarDosyasiHelper.AssertBasvuruYeterlikLaboratuvarDosyasiDto(service.AddYeterlikLaboratuvarDosyasi(dosya), dosya);
            var tamamla = new BasvuruTamamlaRequest { Uid = taslak.Uid, Guncelleyen = 1 };
            // After the add, the file check no longer lists IsyeriAcmaVeCalismaRuhsati, the type
            // the helper's request uses.
            StringAssert.DoesNotContain(LaboratuvarDosyaTuru.IsyeriAcmaVeCalismaRuhsati.DisplayName, service.YeterlikTamamlaDosyaKontrol(tamamla));
            // UpdateBasvuruLaboratuvarDosyasi looks the file up by its DosyaUid passed as Uid.
            // Afterwards the check lists the type as missing again, so the file no longer counts.
            Ok(service.UpdateBasvuruLaboratuvarDosyasi(new BasvuruYeterlikLaboratuvarDosyasiRequest { Uid = dosya.DosyaUid, Guncelleyen = 1 }).Status);
            StringAssert.Contains(LaboratuvarDosyaTuru.IsyeriAcmaVeCalismaRuhsati.DisplayName, service.YeterlikTamamlaDosyaKontrol(tamamla));

            // DeleteYeterlikLaboratuvarDosyasi returns the application, and its file list is now
            // empty.
            var silinen = service.DeleteYeterlikLaboratuvarDosyasi(dosya);
            Ok(silinen.Status);
            Assert.IsEmpty(silinen.Item.LaboratuvarDosyalari);
            var ikinci = BasvuruYeterlikLaboratuvarDosyasiHelper.GetBasvuruYeterlikLaboratuvarDosyasiRequest();
            ikinci.BasvuruUid = taslak.Uid;
            ikinci.DosyaUid = Dosya("ruhsat2.pdf");
            Ok(service.AddYeterlikLaboratuvarDosyasi(ikinci).Status);
            // DeleteBasvuruLaboratuvarDosyasi removes a file as well. The test reads the
            // application again to confirm it.
            Ok(service.DeleteBasvuruLaboratuvarDosyasi(ikinci).Status);
            Assert.IsEmpty(service.GetBasvuru(new BasvuruRequest { Uid = taslak.Uid, Guncelleyen = 1 }).Item.LaboratuvarDosyalari);

            // With BelgeTuru 2 the file goes to YeterlikBelgesiEkiUid, while YeterlikBelgesiUid
            // stays null.
            var belge = new BasvuruYeterlikLaboratuvarBelgesiRequest { BasvuruUid = taslak.Uid, Guncelleyen = 1, BelgeTuru = 2, DosyaUid = Dosya("ek.pdf") };
            var belgeli = service.AddYeterlikLaboratuvarBelgeDosyasi(belge);
            Ok(belgeli.Status);
            Assert.AreEqual(belge.DosyaUid, belgeli.Item.YeterlikBelgesiEkiUid);
            Assert.IsNull(belgeli.Item.YeterlikBelgesiUid);
        }

        /// <summary>
        /// Covers application staff: an unregistered certificate file is refused, a staff record is
        /// updated by adding again under the same Uid, role and title lists are replaced, staff is
        /// looked up by TCNo, documents are attached and switched off, and staff is removed by two
        /// calls.
        /// </summary>
        [Test]
        public void B1_Staff_RolesTitlesDocumentsAndRemoval()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            var personel = BasvuruYeterlikLaboratuvarPersoneliHelper.GetBasvuruYeterlikLaboratuvarPersoneliRequest();
            personel.BasvuruUid = taslak.Uid;
            personel.TCNo = "10000000146";
            personel.SertifikalarUid = NewUid();
            personel.Gorevler = new List<string>();
            personel.Unvanlar = new List<string>();
            // SertifikalarUid refers to no file record, so the service answers
            // InvalidRelatedEntity before saving anything.
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddYeterlikLaboratuvarPersoneli(personel).Status);

            personel.SertifikalarUid = Dosya("sertifika.pdf");
            Ok(service.AddYeterlikLaboratuvarPersoneli(personel).Status);
            // The helper changes the name fields. A second AddYeterlikLaboratuvarPersoneli with
            // the same Uid then updates the person instead of adding one, since Single() below
            // finds one row.
            BasvuruYeterlikLaboratuvarPersoneliHelper.UpdateBasvuruYeterlikLaboratuvarPersoneliRequest(personel);
            personel.Gorevler = new List<string> { "1", "2" };
            personel.Unvanlar = new List<string> { "3" };
            var guncel = service.AddYeterlikLaboratuvarPersoneli(personel);
            Ok(guncel.Status);
            Assert.AreEqual("Test Ad update", guncel.Item.LaboratuvarPersonelleri.Single().Ad);
            var kisi = new BasvuruYeterlikLaboratuvarPersoneliRequest { Uid = personel.Uid, Guncelleyen = 1 };
            Assert.AreEqual("Test Soyad update", service.GetBasvuruLaboratuvarPersoneli(kisi).Item.Soyad);
            // The role list becomes exactly {1, 2} and the title list exactly {3}, so the earlier
            // empty lists are replaced.
            CollectionAssert.AreEquivalent(new[] { 1, 2 }, service.GetBasvuruLaboratuvarPersoneliGorevi(new BasvuruYeterlikLaboratuvarPersoneliGoreviRequest { Uid = personel.Uid, Guncelleyen = 1, PersonelUid = personel.Uid }).Items.Select(x => x.GorevId));
            Assert.AreEqual(3, service.GetBasvuruLaboratuvarPersoneliUnvani(new BasvuruYeterlikLaboratuvarPersoneliUnvaniRequest { Uid = personel.Uid, Guncelleyen = 1, PersonelUid = personel.Uid }).Items.Single().UnvanId);

            var laboratuvarUid = service.GetBasvuru(new BasvuruRequest { Uid = taslak.Uid, Guncelleyen = 1 }).Item.LaboratuvarUid;
            // TCNoVarmi takes the application's laboratory Uid in the Uid field and finds this
            // person by TCNo.
            Assert.AreEqual(personel.Uid, service.TCNoVarmi(new BasvuruYeterlikLaboratuvarPersoneliRequest { Uid = laboratuvarUid, Guncelleyen = 1, TCNo = personel.TCNo }).Items.Single().Uid);

            var sgkUid = Dosya("sgk.pdf");
            Ok(service.AddPersonelSGKBelgeleriDosya(new PersonelSGKBelgeleriRequest { Uid = NewUid(), Guncelleyen = 1, PersonelUid = personel.Uid, DosyaUid = sgkUid, DosyaAdi = "sgk.pdf" }).Status);
            Ok(service.AddPersonelSertifikaDosya(new PersonelSertifikaRequest { Uid = NewUid(), Guncelleyen = 1, PersonelUid = personel.Uid, DosyaUid = Dosya("s.pdf"), DosyaAdi = "s.pdf" }).Status);
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddPersonelEgitimDosya(new PersonelEgitimRequest { Uid = NewUid(), Guncelleyen = 1, PersonelUid = NewUid() }).Status);
            // UpdatePersonelDosyasi picks the record by PersonelUid and DosyaUid and marks it
            // IsDeleted. The row stays in the table, as the direct query shows.
            Ok(service.UpdatePersonelDosyasi(new PersonelSGKBelgeleriRequest { Guncelleyen = 1, PersonelUid = personel.Uid, DosyaUid = sgkUid }).Status);
            Assert.IsTrue(TestDatabase.Context.Set<PersonelSGKBelgeleri>().Single(x => x.DosyaUid == sgkUid).IsDeleted);

            // Deleting the person also removes their roles, and the general check then falls back
            // to its message asking for at least one device and one staff member.
            Ok(service.DeleteYeterlikLaboratuvarPersoneli(kisi).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetBasvuruLaboratuvarPersoneli(kisi).Status);
            Assert.IsEmpty(service.GetBasvuruLaboratuvarPersoneliGorevi(new BasvuruYeterlikLaboratuvarPersoneliGoreviRequest { Uid = personel.Uid, Guncelleyen = 1, PersonelUid = personel.Uid }).Items);
            Assert.AreEqual("En az 1 tane Laboratuvar Cihazi , Laboratuvar Personeli Eklemelisiniz...", service.YeterlikTamamlaGenelKontrol(new BasvuruTamamlaRequest { Uid = taslak.Uid, Guncelleyen = 1 }));

            var ikinci = BasvuruYeterlikLaboratuvarPersoneliHelper.GetBasvuruYeterlikLaboratuvarPersoneliRequest();
            ikinci.BasvuruUid = taslak.Uid;
            ikinci.Gorevler = ikinci.Unvanlar = new List<string>();
            // A second person with no roles or titles is added and removed through
            // DeleteBasvuruLaboratuvarPersoneli, which leaves the application with no staff.
            Ok(service.AddYeterlikLaboratuvarPersoneli(ikinci).Status);
            Ok(service.DeleteBasvuruLaboratuvarPersoneli(ikinci).Status);
            Assert.IsEmpty(service.GetBasvuru(new BasvuruRequest { Uid = taslak.Uid, Guncelleyen = 1 }).Item.LaboratuvarPersonelleri);
        }

        /// <summary>
        /// Covers application devices: a device in its usage window is listed, a device whose
        /// window ended is left out of the list but still counted by serial number, then both are
        /// removed by two calls.
        /// </summary>
        [Test]
        public void B1_Devices_InUseWindowSerialNumberAndRemoval()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            var kullanilan = BasvuruYeterlikLaboratuvarCihaziHelper.GetBasvuruYeterlikLaboratuvarCihaziRequest();
            kullanilan.BasvuruUid = taslak.Uid;
            // One device covers today (from a year ago to a year ahead); the other ended a year
            // ago.
            kullanilan.KullanimBaslangic = DateTime.Today.AddYears(-1);
            kullanilan.KullanimBitis = DateTime.Today.AddYears(1);
            var biten = BasvuruYeterlikLaboratuvarCihaziHelper.GetBasvuruYeterlikLaboratuvarCihaziRequest();
            biten.BasvuruUid = taslak.Uid;
            biten.KullanimBaslangic = DateTime.Today.AddYears(-2);
            biten.KullanimBitis = DateTime.Today.AddYears(-1);
            BasvuruYeterlikLaboratuvarCihaziHelper.AssertBasvuruYeterlikLaboratuvarCihaziDto(service.AddYeterlikLaboratuvarCihazi(kullanilan), kullanilan);
            Ok(service.AddYeterlikLaboratuvarCihazi(biten).Status);

            var cihazlar = service.GetBasvuruLaboratuvarCihazlari(new BasvuruYeterlikLaboratuvarCihaziRequest { Uid = taslak.Uid, Guncelleyen = 1 });
            // Only the device whose window includes today is returned.
            Assert.AreEqual(kullanilan.Uid, cihazlar.Items.Single().Uid);
            Assert.AreEqual("Test Marka", service.GetBasvuruLaboratuvarCihazi(kullanilan).Item.Marka);
            // Both devices come from the same helper, and the serial-number check counts both of
            // them, including the one left out of the list above.
            Assert.AreEqual(2, service.CihazSeriNoVarmi(kullanilan).Items.Count);

            // DeleteYeterlikLaboratuvarCihazi and DeleteBasvuruLaboratuvarCihazi each remove a
            // device. Afterwards the first is NotFound and the application has no devices.
            Ok(service.DeleteYeterlikLaboratuvarCihazi(kullanilan).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetBasvuruLaboratuvarCihazi(kullanilan).Status);
            Ok(service.DeleteBasvuruLaboratuvarCihazi(biten).Status);
            Assert.IsEmpty(service.GetBasvuru(new BasvuruRequest { Uid = taslak.Uid, Guncelleyen = 1 }).Item.LaboratuvarCihazlari);
        }

        /// <summary>
        /// Covers scope parameters: an unknown MKPM or device is refused, a parameter is added with
        /// a device link, updated, given files, listed, searched, then deleted one by one and in
        /// bulk.
        /// </summary>
        [Test]
        public void B1_Scope_DevicesFilesListsUpdateAndDelete()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            var cihaz = BasvuruYeterlikLaboratuvarCihaziHelper.GetBasvuruYeterlikLaboratuvarCihaziRequest();
            cihaz.BasvuruUid = taslak.Uid;
            Ok(service.AddYeterlikLaboratuvarCihazi(cihaz).Status);
            var mkpm = Mkpm("Kapsam Yönetmeliği " + NewUid());

            var parametre = BasvuruYeterlikBelgeParametresiHelper.GetBasvuruYeterlikBelgeParametresiRequest();
            parametre.BasvuruUid = taslak.Uid;
            parametre.MKPMUid = NewUid();
            // An unknown MKPM gives NotFound. With a valid MKPM, an unknown device gives
            // InvalidRelatedEntity, so the MKPM is checked first.
            Assert.AreEqual(ResponseStatus.NotFound, service.AddYeterlikBelgeParametresi(parametre).Status);
            parametre.MKPMUid = mkpm.Uid;
            parametre.LaboratuvarCihazlari = new List<string> { NewUid() };
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddYeterlikBelgeParametresi(parametre).Status);
            parametre.LaboratuvarCihazlari = new List<string> { cihaz.Uid };
            // GuncellemeUid is set to the parameter's own Uid before the add. The update call
            // further down finds the parameter through it, and an unknown GuncellemeUid gives
            // NotFound.
            parametre.GuncellemeUid = parametre.Uid;
            BasvuruYeterlikBelgeParametresiHelper.AssertBasvuruResponseForYeterlikBelgeParametresi(service.AddYeterlikBelgeParametresi(parametre), parametre);
            var cihazlari = new BasvuruYeterlikParametreCihaziRequest { BasvuruUid = taslak.Uid, BelgeParametresiUid = parametre.Uid, Guncelleyen = 1 };
            Assert.AreEqual(cihaz.Uid, service.GetParametreCihazlari(cihazlari).Items.Single().CihazUid);

            parametre.Ustlimit = "14";
            // Updating with LaboratuvarCihazlari null removes the parameter's device links, as the
            // empty list after the update shows.
            parametre.LaboratuvarCihazlari = null;
            Ok(service.UpdateYeterlikBelgeParametresi(parametre).Status);
            Assert.AreEqual("14", service.GetBasvuruBelgeParametresi(parametre).Item.Ustlimit);
            Assert.IsEmpty(service.GetParametreCihazlari(cihazlari).Items);
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateYeterlikBelgeParametresi(new BasvuruYeterlikBelgeParametresiRequest { Uid = NewUid(), Guncelleyen = 1, GuncellemeUid = NewUid() }).Status);

            var talimat = new BelgeParamDeneyTalimatlariRequest { Uid = NewUid(), Guncelleyen = 1, BasvuruUid = taslak.Uid, BelgeParametresiUid = parametre.Uid, DosyaUid = Dosya("talimat.pdf"), DosyaAdi = "talimat.pdf" };
            Ok(service.AddBasvuruBelgeParametresiDeneyTalimatlariDosya(talimat).Status);
            var belirsizlik = new BelgeParamOlcumBelirsizligiRequest { Uid = NewUid(), Guncelleyen = 1, BasvuruUid = taslak.Uid, BelgeParametresiUid = parametre.Uid, DosyaUid = Dosya("belirsizlik.pdf"), DosyaAdi = "belirsizlik.pdf" };
            Ok(service.AddBasvuruBelgeParametresiOlcumBelirsizligiDosya(belirsizlik).Status);
            Assert.AreEqual(1, service.GetBelgeParamDeneyTalimatlariDosya(talimat).Items.Count);
            // UpdateBelgeParamDosyasi is given the uncertainty file's DosyaUid and takes it out of
            // the uncertainty file list.
            Ok(service.UpdateBelgeParamDosyasi(new BelgeParamDeneyTalimatlariRequest { Guncelleyen = 1, BasvuruUid = taslak.Uid, BelgeParametresiUid = parametre.Uid, DosyaUid = belirsizlik.DosyaUid }).Status);
            Assert.IsEmpty(service.GetBelgeParamOlcumBelirsizligiDosya(belirsizlik).Items);

            var liste = new BasvuruYeterlikBelgeParametresiRequest { Uid = taslak.Uid, BasvuruUid = taslak.Uid, Guncelleyen = 1, KapsamUid = mkpm.KapsamUid };
            Assert.AreEqual(mkpm.Kapsam, service.GetBasvuruKapsam(liste).Single().Value);
            Assert.AreEqual(1, service.GetBasvuruParametreByKapsam(liste).Items.Count);
            // The search text "ELEKTRO" matches the method description "Elektrometrik" regardless
            // of case, while "yok" matches nothing. TotalCount counts all matching rows, not only
            // page 1.
            Assert.AreEqual(1, service.GetBasvuruBelgeParametresi(liste, 1, "ELEKTRO", null, mkpm.KapsamUid, null, null, null).Result.TotalCount);
            Assert.AreEqual(0, service.GetBasvuruBelgeParametresi(liste, 1, "yok", null, null, null, null, null).Result.TotalCount);

            var silinecek = new BasvuruYeterlikBelgeParametresiRequest { Uid = parametre.Uid, BasvuruUid = taslak.Uid, Guncelleyen = 1 };
            Ok(service.DeleteYeterlikBelgeParametresi(silinecek).Status);
            Assert.AreEqual(0, service.GetBasvuruBelgeParametresi(liste, 1, null, null, null, null, null, null).Result.TotalCount);
            Assert.AreEqual(ResponseStatus.NotFound, service.DeleteYeterlikBelgeParametresi(new BasvuruYeterlikBelgeParametresiRequest { Uid = NewUid(), BasvuruUid = taslak.Uid, Guncelleyen = 1 }).Status);

            Ok(service.AddYeterlikBelgeParametreleri(new BasvuruYeterlikBelgeParametreleriRequest { Uid = taslak.Uid, Guncelleyen = 1, Mevzuatlar = new List<string> { mkpm.MevzuatUid } }).Status);
            // After re-adding rows by legislation, DeleteToplamKayittanYeterlikBelgeParametresi
            // removes every row that matches the "pH" parameter and that legislation, which leaves
            // none.
            Ok(service.DeleteToplamKayittanYeterlikBelgeParametresi(new BasvuruYeterlikBelgeParametresiRequest { Uid = taslak.Uid, Guncelleyen = 1 }, "pH", mkpm.MevzuatUid, null, null, null).Status);
            Assert.AreEqual(0, service.GetBasvuruBelgeParametresi(liste, 1, null, null, null, null, null, null).Result.TotalCount);
        }

        /// <summary>
        /// Covers cooperation parameters: a registry-laboratory cooperation with an unknown MKPM is
        /// refused, a valid one copies the MKPM's parameter, and both cooperation kinds are removed
        /// by two calls.
        /// </summary>
        [Test]
        public void B1_Cooperation_LaboratoryParametersAndRemoval()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            var lab = Laboratuvar();
            // Type 1 names a registry laboratory and a list of its MKPM Uids. A Uid the laboratory
            // does not hold gives NotFound.
            var isbirligi = new BasvuruYeterlikIsbirligiParametresiRequest { Uid = NewUid(), Guncelleyen = 1, BasvuruUid = taslak.Uid, IsbirligiTipiId = 1, LaboratuvarUid = lab.Laboratuvar.Uid, LaboratuvarMKPMleri = new List<string> { NewUid() }, BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today.AddYears(1) };
            Assert.AreEqual(ResponseStatus.NotFound, service.AddIsbirligiParametresi(isbirligi).Status);

            isbirligi.LaboratuvarMKPMleri = new List<string> { lab.Mkpm.Uid };
            var eklenen = service.AddIsbirligiParametresi(isbirligi);
            Ok(eklenen.Status);
            // The stored row copies the parameter Uid from the laboratory's MKPM and keeps the
            // laboratory Uid.
            var satir = eklenen.Item.IsbirligiParametreleri.Single();
            Assert.AreEqual(lab.Mkpm.ParametreUid, satir.ParametreUid);
            Assert.AreEqual(lab.Laboratuvar.Uid, satir.LaboratuvarUid);

            var silinen = service.DeleteIsbirligiParametresi(new BasvuruYeterlikIsbirligiParametresiRequest { Uid = satir.Uid, BasvuruUid = taslak.Uid, Guncelleyen = 1 });
            Ok(silinen.Status);
            Assert.IsEmpty(silinen.Item.IsbirligiParametreleri);
            // The type 2 entry needs only a foreign laboratory name. It is added, then removed
            // through DeleteBasvuruIsbirligiParametresi.
            var yurtDisi = new BasvuruYeterlikIsbirligiParametresiRequest { Uid = NewUid(), Guncelleyen = 1, BasvuruUid = taslak.Uid, IsbirligiTipiId = 2, YurtDisiLaboratuvarAdi = "Lab GmbH" };
            Ok(service.AddIsbirligiParametresi(yurtDisi).Status);
            Ok(service.DeleteBasvuruIsbirligiParametresi(yurtDisi).Status);
            Assert.IsEmpty(service.GetBasvuru(new BasvuruRequest { Uid = taslak.Uid, Guncelleyen = 1 }).Item.IsbirligiParametreleri);
        }

        /// <summary>
        /// Shows the completion gate refusing an application until it is whole. A missing Uid is
        /// invalid, an unknown one is NotFound, an empty draft is Invalid, and one file short is
        /// still Invalid. After the last file it passes, and with a file owner set, completion puts
        /// the application into review.
        /// </summary>
        [Test]
        public void B1_Complete_RefusedUntilTheApplicationIsWhole()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            var tamamla = new BasvuruTamamlaRequest { Uid = taslak.Uid, Guncelleyen = 1 };
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.YeterlikTamamlaKontrol(new BasvuruTamamlaRequest { Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.YeterlikTamamlaKontrol(new BasvuruTamamlaRequest { Uid = NewUid(), Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.Invalid, service.YeterlikTamamlaKontrol(tamamla).Status);
            // YeterlikTamamla answers NotFound on a draft that has not passed the check, rather
            // than Invalid.
            Assert.AreEqual(ResponseStatus.NotFound, service.YeterlikTamamla(tamamla).Status);

            // all but one required file: the check still refuses
            foreach (var tur in Enumeration.GetAll<LaboratuvarDosyaTuru>().Where(x => x.Value <= 11))
            {
                var dosya = BasvuruYeterlikLaboratuvarDosyasiHelper.GetBasvuruYeterlikLaboratuvarDosyasiRequest();
                dosya.BasvuruUid = taslak.Uid;
                dosya.DosyaUid = Dosya("dosya.pdf");
                dosya.DosyaTuruId = tur.Value;
                Ok(service.AddYeterlikLaboratuvarDosyasi(dosya).Status);
            }
            var personel = BasvuruYeterlikLaboratuvarPersoneliHelper.GetBasvuruYeterlikLaboratuvarPersoneliRequest();
            personel.BasvuruUid = taslak.Uid;
            personel.Gorevler = personel.Unvanlar = new List<string>();
            Ok(service.AddYeterlikLaboratuvarPersoneli(personel).Status);
            var cihaz = BasvuruYeterlikLaboratuvarCihaziHelper.GetBasvuruYeterlikLaboratuvarCihaziRequest();
            cihaz.BasvuruUid = taslak.Uid;
            Ok(service.AddYeterlikLaboratuvarCihazi(cihaz).Status);
            var mkpm = Mkpm("Tamamlama Yönetmeliği " + NewUid());
            Ok(service.AddYeterlikBelgeParametreleri(new BasvuruYeterlikBelgeParametreleriRequest { Uid = taslak.Uid, Guncelleyen = 1, Mevzuatlar = new List<string> { mkpm.MevzuatUid } }).Status);
            // With files up to type 11, the file check returns exactly one missing name,
            // PersonelYetkiGorevveSorumlulukListesi.
            Assert.AreEqual(LaboratuvarDosyaTuru.PersonelYetkiGorevveSorumlulukListesi.DisplayName, service.YeterlikTamamlaDosyaKontrol(tamamla));
            Assert.AreEqual(ResponseStatus.Invalid, service.YeterlikTamamlaKontrol(tamamla).Status);

            // the last file: the check passes, and an application with a file owner goes straight into review
            var son = BasvuruYeterlikLaboratuvarDosyasiHelper.GetBasvuruYeterlikLaboratuvarDosyasiRequest();
            son.BasvuruUid = taslak.Uid;
            son.DosyaUid = Dosya("liste.pdf");
            son.DosyaTuruId = LaboratuvarDosyaTuru.PersonelYetkiGorevveSorumlulukListesi.Value;
            Ok(service.AddYeterlikLaboratuvarDosyasi(son).Status);
            Ok(service.YeterlikTamamlaKontrol(tamamla).Status);
            var sorumlu = TestDatabase.Context.Kullanici.Add(new Kullanici { Uid = NewUid(), Ad = "Ali", Soyad = "Kaya" });
            TestDatabase.Context.SaveChanges();
            // As in B1_GeneralInformation, TesisId is cleared and a file owner set through
            // AddOrUptadeYeterlik before completion. Completion then goes to BasvuruIncelemeSureci
            // instead of waiting for an owner.
            taslak.TesisId = 0;
            taslak.DosyaSorumlusu = sorumlu.Uid;
            Ok(service.AddOrUptadeYeterlik(taslak).Status);
            Assert.AreEqual(BasvuruStatusu.BasvuruIncelemeSureci.Value, service.YeterlikTamamla(tamamla).Item.StatuId);
        }

        /// <summary>
        /// DeleteBasvuru refuses a request with no updater and an unknown Uid. Once the application
        /// has left draft status, it throws DeleteBasvuruException instead of returning a status.
        /// </summary>
        [Test]
        public void B9_DeleteApplication_OnlyDraftsAndValidRequests()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var taslak = Taslak(service);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.DeleteBasvuru(new BasvuruRequest { Uid = taslak.Uid }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.DeleteBasvuru(new BasvuruRequest { Uid = NewUid(), Guncelleyen = 1 }).Status);
            // An empty Uid makes GetBasvuru answer InvalidRequest rather than NotFound.
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.GetBasvuru(new BasvuruRequest { Uid = "", Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.StatuGuncelle(new BasvuruYeterlikGenelBilgilerRequest { Uid = NewUid(), Guncelleyen = 1, StatuId = 3 }).Status);

            Ok(service.StatuGuncelle(new BasvuruYeterlikGenelBilgilerRequest { Uid = taslak.Uid, Guncelleyen = 1, StatuId = BasvuruStatusu.BasvuruIncelemeSureci.Value }).Status);
            // The exception escapes the service call, so callers must catch it. Assert.Throws
            // expects this exact type.
            Assert.Throws<Syvaza.Contract.Exceptions.DeleteBasvuruException>(() => service.DeleteBasvuru(new BasvuruRequest { Uid = taslak.Uid, Guncelleyen = 1 }));
        }

        /// <summary>
        /// Runs the rejection paths for every application type built on a registry laboratory: a
        /// missing laboratory or owner gives NotFound, an unregistered file, province or
        /// legislation gives InvalidRelatedEntity, and a request with no updater gives
        /// InvalidRequest.
        /// </summary>
        [Test]
        public void B2_B8_ApplicationsForALaboratory_RefusedForUnknownLaboratoryOrStaff()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var lab = Laboratuvar();
            Assert.AreEqual(ResponseStatus.NotFound, service.AddOrUpdateBelgeYenileme(BasvuruBelgeYenilemeHelper.GetBasvuruBelgeYenilemeRequest("", lab.Sorumlu.Uid)).Status);
            // Laboratory and owner are valid here but the receipt is given as "", so the file
            // check answers InvalidRelatedEntity.
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddOrUpdateBelgeYenileme(BasvuruBelgeYenilemeHelper.GetBasvuruBelgeYenilemeRequest("", lab.Sorumlu.Uid, "", lab.Laboratuvar.Uid, lab.Personel.Uid)).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.AddBelgeYenilemeMevcutOlmayan(new BasvuruBelgeYenilemeRequest { LaboratuvarUid = NewUid(), Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddBelgeYenilemeMevcutOlmayan(new BasvuruBelgeYenilemeRequest { Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.AddOrUpdateKapsamDuzenleme(BasvuruKapsamDuzenlemeHelper.GetBasvuruKapsamDuzenlemeRequest("", "", "", lab.Laboratuvar.Uid)).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.AddOrUpdateAdresDegisikligi(BasvuruAdresDegisikligiHelper.GetBasvuruAdresDegisikligiRequest()).Status);
            var adres = BasvuruAdresDegisikligiHelper.GetBasvuruAdresDegisikligiRequest(lab.Sorumlu.Uid, lab.Laboratuvar.Uid, lab.Personel.Uid);
            adres.IlId = 999;
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddOrUpdateAdresDegisikligi(adres).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.AddOrUpdateUnvanDegisikligi(BasvuruUnvanDegisikligiHelper.GetBasvuruUnvanDegisikligiRequest("", "", lab.Laboratuvar.Uid)).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.AddOrUpdateBelgeIptal(BasvuruBelgeIptalHelper.GetBasvuruBelgeIptalRequest()).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.AddOrUpdateBelgeAski(BasvuruBelgeAskiHelper.GetBasvuruBelgeAskiRequest("", "", lab.Laboratuvar.Uid)).Status);
            var aski = BasvuruKapsamAskiHelper.GetBasvuruKapsamAskiRequest("", "", lab.Laboratuvar.Uid, lab.Personel.Uid);
            // The removal row names a legislation Uid that matches no scope, which gives
            // InvalidRelatedEntity.
            aski.CikarilacakBelgeParametreleri.Add(new BasvuruCikarilacakBelgeParametresiDto { MevzuatUid = NewUid() });
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddOrUpdateKapsamAski(aski).Status);
            var iptal = BasvuruBelgeIptalHelper.GetBasvuruBelgeIptalRequest();
            iptal.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddOrUpdateBelgeIptal(iptal).Status);
        }

        /// <summary>
        /// Saves a suspension application twice under the same Uid. The second save must update the
        /// first record, keeping its number and storing the new end date and SuresizMi, with no
        /// second row.
        /// </summary>
        [Test]
        public void B7_UpdatingAnApplicationChangesTheSameRecord()
        {
            var service = TestDatabase.Service<BasvuruService>();
            var lab = Laboratuvar();
            var request = BasvuruBelgeAskiHelper.GetBasvuruBelgeAskiRequest("", lab.Sorumlu.Uid, lab.Laboratuvar.Uid, lab.Personel.Uid);
            var ilk = service.AddOrUpdateBelgeAski(request);
            Ok(ilk.Status);
            Assert.AreEqual("Y-0/" + lab.Laboratuvar.Id + "/" + DateTime.Today.Year, ilk.Item.BasvuruNumarasi);

            // The second save sends back the number from the first response along with a
            // three-month end date and a time-limited suspension.
            request.BasvuruNumarasi = ilk.Item.BasvuruNumarasi;
            request.IslemBitisTarihi = DateTime.Today.AddMonths(3);
            request.SuresizMi = false;
            var guncel = service.AddOrUpdateBelgeAski(request);
            Ok(guncel.Status);
            Assert.AreEqual(ilk.Item.BasvuruNumarasi, guncel.Item.BasvuruNumarasi);
            Assert.AreEqual(request.IslemBitisTarihi, guncel.Item.IslemBitisTarihi);
            Assert.IsFalse(guncel.Item.SuresizMi);
            // Exactly one application row has this Uid, so the second save updated the record
            // instead of inserting another.
            Assert.AreEqual(1, TestDatabase.Context.Basvuru.Count(x => x.Uid == request.Uid));
        }
    }
}
