/*
 * Integration tests that drive AdministrationService against the shared test database from
 * TestDatabase. Each test builds its own records through the private Add helpers and then checks
 * what the service returns for add, update, get, list, filter and delete. The helpers assert that
 * every insert succeeds, so a broken setup fails inside the helper rather than at a later
 * assertion. Records get fresh Uid values from the helper classes or Guid.NewGuid, and the Filtre
 * and Single assertions rely on that to narrow results to the rows a test made. MKPMService,
 * YetkilendirmeService and BildirimService are used where a test needs related records or
 * permission checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Test.Helpers;

namespace Syvaza.Test.Jobs
{
    [TestFixture]
    public class AdministrationServiceTests
    {
        /// <summary>
        /// Shared by all tests; Next(1000000, int.MaxValue) yields values from 1000000 up to
        /// int.MaxValue - 1 (the upper bound is exclusive). These serve as FBSKullaniciId and
        /// TesisId values that are unlikely to repeat between tests.
        /// </summary>
        private static readonly Random FbsId = new Random();

        private static KullaniciRequest AddKullanici(AdministrationService service)
        {
            var request = KullaniciHelper.GetKullaniciRequest();
            request.Email = request.Uid.ToLower() + "@test.com";
            request.KullaniciAdi = "k" + request.Uid.Substring(0, 8);
            request.FBSKullaniciId = FbsId.Next(1000000, int.MaxValue);
            request.TesisId = 77;
            // The service response is discarded, so the returned request is the caller's only
            // handle on the new row; callers look it up again by its Uid.
            Assert.IsTrue(service.AddKullanici(request).Status.IsSuccess);
            return request;
        }

        /// <summary>
        /// A caller passes ad when the service must find the group by a fixed name, as the Sorumlu
        /// test does. Otherwise the name is built from the Uid, so it is unique.
        /// </summary>
        private static GrupRequest AddGrup(AdministrationService service, string ad = null)
        {
            var request = GrupHelper.GetGrupRequest();
            request.Ad = ad ?? "Grup " + request.Uid;
            Assert.IsTrue(service.AddGrup(request).Status.IsSuccess);
            return request;
        }

        /// <summary>
        /// Links an existing group and user by their Uids. If either one is unknown, the service
        /// answers NotFound instead, as U2_MembershipOfUnknownGroupOrUser shows, and the assertion
        /// here fails.
        /// </summary>
        private static GrupKullanicilariRequest AddUye(AdministrationService service, GrupRequest grup, KullaniciRequest kullanici)
        {
            var request = GrupHelper.GetGrupKullanicilariRequest(grup.Uid, kullanici.Uid);
            Assert.IsTrue(service.AddGrupKullanicilari(request).Status.IsSuccess);
            return request;
        }

        /// <summary>
        /// Builds an active Yetki for a group without saving it. Because each call gets a new Uid,
        /// YetkiVarmi's expected count of 1 in U3 shows that it matches by group, type and action,
        /// not by Uid.
        /// </summary>
        private static YetkiRequest YetkiRequest(GrupRequest grup, YetkiTuru tur, YetkiEylemi eylem)
        {
            return new YetkiRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, GrupUid = grup.Uid, YetkiTuruId = tur.Value, YetkiEylemiId = eylem.Value };
        }

        /// <summary>
        /// Requests carry only Uids, but GetKullaniciById and the Guncelleyen field of permission
        /// checks take the numeric database Id. This reads that Id straight from
        /// KullaniciRepository.
        /// </summary>
        private static int KullaniciId(KullaniciRequest kullanici)
        {
            return new KullaniciRepository(TestDatabase.Context).SelectFirst(x => x.Uid == kullanici.Uid).Id;
        }

        /// <summary>
        /// Takes one Kullanici through its whole life: add, read back, update, then find it by
        /// numeric Id, by Email, in the full list and in the filtered list, and finally delete it
        /// and expect NotFound.
        /// </summary>
        [Test]
        public void U1_Kullanici_AddUpdateFindDelete()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var request = AddKullanici(service);

            KullaniciHelper.AssertKullaniciDto(service.GetKullanici(request), request);
            KullaniciHelper.UpdateKullaniciRequest(request);
            // The new address is set on the request before UpdateKullanici. The lookup by
            // request.Email below then only passes if the update stored the changed Email.
            request.Email = request.Uid.ToLower() + "@guncel.com";
            KullaniciHelper.AssertKullaniciDtoForUpdate(service.UpdateKullanici(request), request);
            Assert.AreEqual(request.Uid, service.GetKullaniciById(new KullaniciRequest { Id = KullaniciId(request), Guncelleyen = 1 }).Item.Uid);
            Assert.AreEqual(request.Uid, service.GetKullaniciByEmail(new GirisRequest { Email = request.Email }).Item.Uid);
            Assert.IsTrue(service.GetKullanicilar(KullaniciHelper.GetKullanicilarRequest()).Items.Any(x => x.Uid == request.Uid));
            // Filtering with the Uid as the search text must leave exactly this user on the
            // result; Single fails on zero or on several matches.
            var sayfa = service.GetKullanicilarFiltre(KullaniciHelper.GetKullanicilarRequest(), 1, request.Uid).Result;
            Assert.AreEqual(request.Uid, sayfa.Items.Single().Uid);

            Assert.IsTrue(service.DeleteKullanici(request).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetKullanici(request).Status);
        }

        /// <summary>
        /// Both groups grant Basvuru/Okuma and grup2 also grants Denetim/Ekleme, which is three
        /// Yetki rows, yet Yetkiler is expected to hold 2. The duplicate type and action pair
        /// across groups is therefore counted once. Groups come back keyed by group Uid.
        /// </summary>
        [Test]
        public void U1_GetCurrentUser_GathersGroupsPermissionsAndParameters()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var kullanici = AddKullanici(service);
            var grup1 = AddGrup(service);
            var grup2 = AddGrup(service);
            AddUye(service, grup1, kullanici);
            AddUye(service, grup2, kullanici);
            service.AddYetki(YetkiRequest(grup1, YetkiTuru.Basvuru, YetkiEylemi.Okuma));
            service.AddYetki(YetkiRequest(grup2, YetkiTuru.Basvuru, YetkiEylemi.Okuma));
            service.AddYetki(YetkiRequest(grup2, YetkiTuru.Denetim, YetkiEylemi.Ekleme));
            var parametre = ParametreHelper.GetParametreRequest();
            // The parametre has to exist before it is granted; an unknown parametre Uid makes
            // AddParametreYetkiliKullanici answer InvalidRelatedEntity, as
            // U4_UnknownParametreOrKullanici_IsRefused shows.
            TestDatabase.Service<MKPMService>().AddParametre(parametre);
            service.AddParametreYetkiliKullanici(new ParametreYetkiliKullaniciRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, KullaniciUid = kullanici.Uid, Parametreler = new List<string> { parametre.Uid } });

            // GetCurrentUser is looked up by FBSKullaniciId rather than Uid, which is why
            // AddKullanici gives each user a random one.
            var user = service.GetCurrentUser(kullanici.FBSKullaniciId);

            Assert.AreEqual(kullanici.Uid, user.Uid);
            Assert.AreEqual(77, user.TesisId);
            CollectionAssert.AreEquivalent(new[] { grup1.Uid, grup2.Uid }, user.Groups.Select(x => x.Key));
            Assert.AreEqual(2, user.Yetkiler.Count);
            CollectionAssert.AreEqual(new[] { parametre.Uid }, user.Parametreler);
            // An unknown FBS id such as -1 still returns a user object, only with a null Uid, so
            // callers must check Uid rather than expect null or an exception.
            Assert.IsNull(service.GetCurrentUser(-1).Uid);
        }

        /// <summary>
        /// Requests that are unsaved, incomplete or empty are expected to come back with a status
        /// rather than throw.
        /// </summary>
        [Test]
        public void U1_InvalidRequests_AreAnsweredNotThrown()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var request = KullaniciHelper.GetKullaniciRequest();

            // The helper request was never added, so its Uid matches nothing and the update is
            // NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateKullanici(request).Status);
            // With Id left unset the request is refused as InvalidRequest, not looked up and
            // reported NotFound.
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.GetKullaniciById(new KullaniciRequest { Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetKullaniciByEmail(new GirisRequest { Email = "yok@yok" }).Status);
            // An empty Uid is refused as InvalidRequest on both add and get.
            request.Uid = "";
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddKullanici(request).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.GetKullanici(request).Status);
        }

        /// <summary>
        /// Covers Rol, Grup, GrupRolleri and GrupKullanicilari. Each link is added, updated and
        /// read back, and the test then deletes in reverse order of creation: links first, then the
        /// role and group they reference.
        /// </summary>
        [Test]
        public void U2_GruplarRollerUyelikler()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var grup = AddGrup(service);
            var rol = RolHelper.GetRolRequest();
            Assert.IsTrue(service.AddRol(rol).Status.IsSuccess);
            RolHelper.UpdateRolRequest(rol);
            RolHelper.AssertRolDtoForUpdate(service.UpdateRol(rol), rol);
            RolHelper.AssertRolDto(service.GetRol(rol), rol);
            Assert.IsTrue(service.GetRoller(RolHelper.GetRollerRequest()).Items.Any(x => x.Uid == rol.Uid));

            GrupHelper.UpdateGrupRequest(grup);
            GrupHelper.AssertGrupDto(service.UpdateGrup(grup), grup);
            GrupHelper.AssertGrupDto(service.GetGrup(grup), grup);
            Assert.IsTrue(service.GetGruplar(GrupHelper.GetGruplarRequest()).Items.Any(x => x.Uid == grup.Uid));
            Assert.AreEqual(grup.Uid, service.GetGruplarFiltre(GrupHelper.GetGruplarRequest(), 1, grup.Uid).Result.Items.Single().Uid);

            var grupRolu = GrupHelper.GetGrupRolleriRequest(grup.Uid, rol.Uid);
            GrupHelper.AssertGrupRolleriDto(service.AddGrupRolleri(grupRolu), grupRolu);
            GrupHelper.UpdateGrupRolleriRequest(grupRolu);
            GrupHelper.AssertGrupRolleriDto(service.UpdateGrupRolleri(grupRolu), grupRolu);
            GrupHelper.AssertGrupRolleriDto(service.GetGrupRolleri(grupRolu), grupRolu);
            // With only Guncelleyen set, GetGrupRoller lists every group-role link, so Any is used
            // to find this one.
            Assert.IsTrue(service.GetGrupRoller(new GrupRolleriRequest { Guncelleyen = 1 }).Items.Any(x => x.Uid == grupRolu.Uid));

            var kullanici = AddKullanici(service);
            var uye = GrupHelper.GetGrupKullanicilariRequest(grup.Uid, kullanici.Uid);
            GrupHelper.AssertGrupKullanicilariDto(service.AddGrupKullanicilari(uye), uye);
            GrupHelper.UpdateGrupKullanicilariRequest(uye);
            GrupHelper.AssertGrupKullanicilariDtoForUpdate(service.UpdateGrupKullanicilari(uye), uye);
            GrupHelper.AssertGrupKullanicilariDto(service.GetGrupKullanicilari(uye), uye);
            // The group's Uid goes in the request's Uid field to list that group's members. The
            // group is new, so Single expects just this user, whose Kullanici text is Ad and Soyad
            // joined by a space.
            var uyeler = service.GetGrupKullanicilar(new GrupKullanicilariRequest { Uid = grup.Uid, Guncelleyen = 1 }).Items;
            Assert.AreEqual(kullanici.Ad + " " + kullanici.Soyad, uyeler.Single().Kullanici);
            // This filter searches by the user's Uid and must return exactly the one membership
            // made above.
            Assert.AreEqual(uye.Uid, service.GetGrupKullanicilarFiltre(new GrupKullanicilariRequest { Guncelleyen = 1 }, 1, kullanici.Uid).Result.Items.Single().Uid);

            Assert.IsTrue(service.DeleteGrupKullanicilari(uye).Status.IsSuccess);
            Assert.IsTrue(service.DeleteGrupRolleri(grupRolu).Status.IsSuccess);
            Assert.IsTrue(service.DeleteRol(rol).Status.IsSuccess);
            Assert.IsTrue(service.DeleteGrup(grup).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetGrup(grup).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetGrupKullanicilari(uye).Status);
        }

        /// <summary>
        /// GetDosyaSorumlusu, GetNumuneAnalizSorumlusu, GetNumuneAlmaSorumlusu and GetMobilUser are
        /// expected to return members of groups whose Grup name equals the adlar entries. These
        /// names are not unique per run, so the assertions look for this user's Uid with Any
        /// instead of Single.
        /// </summary>
        [Test]
        public void U2_SorumlularAreTheMembersOfTheirNamedGroups()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var kullanici = AddKullanici(service);
            var adlar = new[] { "Dosya Sorumlusu", "Numune Analiz", "Numune Alma", "Mobil Numune" };
            foreach (var ad in adlar)
                AddUye(service, AddGrup(service, ad), kullanici);
            var request = new GrupKullanicilariRequest { Guncelleyen = 1 };

            Assert.IsTrue(service.GetDosyaSorumlusu(request).Items.Any(x => x.KullaniciUid == kullanici.Uid && x.Grup == adlar[0]));
            Assert.IsTrue(service.GetNumuneAnalizSorumlusu(request).Items.Any(x => x.KullaniciUid == kullanici.Uid && x.Grup == adlar[1]));
            Assert.IsTrue(service.GetNumuneAlmaSorumlusu(request).Items.Any(x => x.KullaniciUid == kullanici.Uid && x.Grup == adlar[2]));
            Assert.IsTrue(service.GetMobilUser(request).Items.Any(x => x.KullaniciUid == kullanici.Uid && x.Grup == adlar[3]));
            // GetGruplarKomisyon is only checked for a successful status.
            Assert.IsTrue(service.GetGruplarKomisyon(GrupHelper.GetGruplarRequest()).Status.IsSuccess);
        }

        /// <summary>
        /// With both group and user unknown in the memberships call, the status description is
        /// expected to start with "Kullanıcı", so that case reports the user. A group-role link
        /// with no known group or role is NotFound too.
        /// </summary>
        [Test]
        public void U2_MembershipOfUnknownGroupOrUser_IsNotFound()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var grup = AddGrup(service);

            var response = service.AddGrupKullanicilari(GrupHelper.GetGrupKullanicilariRequest(grup.Uid));

            Assert.AreEqual(ResponseStatus.NotFound, response.Status);
            StringAssert.StartsWith("Kullanıcı", response.Status.InnerDescription);
            Assert.AreEqual(ResponseStatus.NotFound, service.AddGrupRolleri(GrupHelper.GetGrupRolleriRequest()).Status);
        }

        /// <summary>
        /// Permissions come from group membership at check time. A granted type and action passes
        /// YetkiKontrol, another action of the same type fails, and after UpdateYetki or
        /// DeleteYetki the next check already reflects the change.
        /// </summary>
        [Test]
        public void U3_Yetki_DefineListAndCheck()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var yetkilendirme = TestDatabase.Service<YetkilendirmeService>();
            var kullanici = AddKullanici(service);
            var grup = AddGrup(service);
            AddUye(service, grup, kullanici);
            var yetki = YetkiRequest(grup, YetkiTuru.Laboratuvar, YetkiEylemi.Guncelleme);

            var added = service.AddYetki(yetki);

            // The added Yetki reports its group by name in Grup, not by Uid.
            Assert.AreEqual(grup.Ad, added.Item.Grup);
            Assert.AreEqual(YetkiTuru.Laboratuvar.Value, service.GetYetki(yetki).Item.YetkiTuruId);
            Assert.IsTrue(service.GetYetkiler(new YetkiRequest { Guncelleyen = 1 }).Items.Any(x => x.Uid == yetki.Uid));
            // GetYetkilerDistinc returns groupings keyed by group Uid, so one Key stands for all
            // of a group's Yetki rows.
            Assert.IsTrue(service.GetYetkilerDistinc(new YetkiRequest { Guncelleyen = 1 }).Any(x => x.Key == grup.Uid));
            Assert.AreEqual(yetki.Uid, service.GetYetkilerFiltre(new YetkiRequest { Guncelleyen = 1 }, 1, grup.Uid).Result.Items.Single().Uid);

            // YetkiKontrol and YetkiKontrolView take the user as the numeric Guncelleyen, which
            // KullaniciId resolves from the Uid.
            var id = KullaniciId(kullanici);
            Assert.IsTrue(yetkilendirme.YetkiKontrol(new YetkiKontrolRequest { Guncelleyen = id, YetkiTuru = YetkiTuru.Laboratuvar, YetkiEylemi = YetkiEylemi.Guncelleme }));
            Assert.IsFalse(yetkilendirme.YetkiKontrol(new YetkiKontrolRequest { Guncelleyen = id, YetkiTuru = YetkiTuru.Laboratuvar, YetkiEylemi = YetkiEylemi.Silme }));
            Assert.AreEqual(yetki.Uid, yetkilendirme.YetkiKontrolView(new YetkiRequest { Guncelleyen = id, YetkiTuruId = YetkiTuru.Laboratuvar.Value, YetkiEylemiId = YetkiEylemi.Guncelleme.Value }).Item.Uid);
            // If no matching Yetki exists, YetkiKontrolView still answers, with a null Item,
            // rather than NotFound.
            Assert.IsNull(yetkilendirme.YetkiKontrolView(new YetkiRequest { Guncelleyen = id, YetkiTuruId = YetkiTuru.Denetim.Value, YetkiEylemiId = YetkiEylemi.Guncelleme.Value }).Item);

            // The same Uid is kept, so UpdateYetki changes the existing row's action from
            // Guncelleme to Silme instead of adding a second one.
            yetki.YetkiEylemiId = YetkiEylemi.Silme.Value;
            Assert.AreEqual(YetkiEylemi.Silme.Value, service.UpdateYetki(yetki).Item.YetkiEylemiId);
            Assert.IsTrue(yetkilendirme.YetkiKontrol(new YetkiKontrolRequest { Guncelleyen = id, YetkiTuru = YetkiTuru.Laboratuvar, YetkiEylemi = YetkiEylemi.Silme }));
            Assert.IsTrue(service.DeleteYetki(yetki).Status.IsSuccess);
            Assert.IsFalse(yetkilendirme.YetkiKontrol(new YetkiKontrolRequest { Guncelleyen = id, YetkiTuru = YetkiTuru.Laboratuvar, YetkiEylemi = YetkiEylemi.Silme }));
        }

        /// <summary>
        /// YetkiVarmi counts the group's Yetki rows that match the request, giving 1 for the saved
        /// Nobet/Okuma and 0 for Emisyon/Okuma.
        /// </summary>
        [Test]
        public void U3_YetkiVarmi_AndInvalidChecks()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var yetkilendirme = TestDatabase.Service<YetkilendirmeService>();
            var grup = AddGrup(service);
            service.AddYetki(YetkiRequest(grup, YetkiTuru.Nobet, YetkiEylemi.Okuma));

            Assert.AreEqual(1, service.YetkiVarmi(YetkiRequest(grup, YetkiTuru.Nobet, YetkiEylemi.Okuma)).Items.Count);
            Assert.AreEqual(0, service.YetkiVarmi(YetkiRequest(grup, YetkiTuru.Emisyon, YetkiEylemi.Okuma)).Items.Count);
            // A group Uid that was never saved makes AddYetki answer NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, service.AddYetki(YetkiRequest(new GrupRequest { Uid = Guid.NewGuid().ToNoDashString() }, YetkiTuru.Nobet, YetkiEylemi.Okuma)).Status);
            // With no YetkiEylemi set the check is false rather than throwing.
            Assert.IsFalse(yetkilendirme.YetkiKontrol(new YetkiKontrolRequest { Guncelleyen = 1, YetkiTuru = YetkiTuru.Nobet }));
            Assert.AreEqual(ResponseStatus.InvalidRequest, yetkilendirme.YetkiKontrolView(new YetkiRequest()).Status);
        }

        /// <summary>
        /// Granting two parametre in one request creates one assignment row per parametre, each
        /// with its own Uid. Deleting one of them by that Uid leaves the other, so the count drops
        /// from 2 to 1.
        /// </summary>
        [Test]
        public void U4_ParametreYetkiliKullanicilari()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var kullanici = AddKullanici(service);
            var mkpm = TestDatabase.Service<MKPMService>();
            var parametre1 = ParametreHelper.GetParametreRequest();
            var parametre2 = ParametreHelper.GetParametreRequest();
            mkpm.AddParametre(parametre1);
            mkpm.AddParametre(parametre2);
            var request = new ParametreYetkiliKullaniciRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, KullaniciUid = kullanici.Uid, Parametreler = new List<string> { parametre1.Uid, parametre2.Uid } };

            Assert.IsTrue(service.AddParametreYetkiliKullanici(request).Status.IsSuccess);

            var atamalar = service.GetKullaniciParametreleri(new ParametreYetkiliKullaniciRequest { KullaniciUid = kullanici.Uid }).Items;
            CollectionAssert.AreEquivalent(new[] { parametre1.Uid, parametre2.Uid }, atamalar.Select(x => x.ParametreUid));
            // Here Kullanici carries the KullaniciAdi, unlike group member lists, which show Ad
            // and Soyad.
            Assert.AreEqual(kullanici.KullaniciAdi, atamalar[0].Kullanici);
            var atama = new ParametreYetkiliKullaniciRequest { Uid = atamalar[0].Uid, Guncelleyen = 1 };
            Assert.AreEqual(atamalar[0].ParametreUid, service.GetParametreYetkiliKullanici(atama).Item.ParametreUid);
            Assert.IsTrue(service.GetParametreYetkiliKullanicilari(new ParametreYetkiliKullaniciRequest { Guncelleyen = 1 }).Items.Any(x => x.Uid == atama.Uid));
            // Filtering by both the user and parametre2 matches a single assignment, so TotalCount
            // is 1.
            Assert.AreEqual(1, service.GetParametreYetkiliKullanicilariFiltreli(new ParametreYetkiliKullaniciRequest { Guncelleyen = 1 }, 1, kullanici.Uid, parametre2.Uid).Result.TotalCount);

            Assert.IsTrue(service.DeleteParametreYetkiliKullanici(atama).Status.IsSuccess);
            Assert.AreEqual(1, service.GetKullaniciParametreleri(new ParametreYetkiliKullaniciRequest { KullaniciUid = kullanici.Uid }).Items.Count);
        }

        /// <summary>
        /// A known user with an unknown parametre is InvalidRelatedEntity. When both are unknown
        /// the answer is NotFound, so the user problem is the one reported. A request with no
        /// KullaniciUid is InvalidRequest.
        /// </summary>
        [Test]
        public void U4_UnknownParametreOrKullanici_IsRefused()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var kullanici = AddKullanici(service);
            var request = new ParametreYetkiliKullaniciRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, KullaniciUid = kullanici.Uid, Parametreler = new List<string> { Guid.NewGuid().ToNoDashString() } };

            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddParametreYetkiliKullanici(request).Status);
            request.KullaniciUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, service.AddParametreYetkiliKullanici(request).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.GetKullaniciParametreleri(new ParametreYetkiliKullaniciRequest()).Status);
        }

        /// <summary>
        /// AddOrUpdateTabloParametresi both creates and updates a table by its Uid, together with
        /// its lab rows. The metot is added before the parametre that names it as
        /// LaboratuvarVarsayilanMetoduUid, and the saved row then reports the metot's Ad.
        /// </summary>
        [Test]
        public void U5_TabloParametreleri_PerMevzuat()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var mkpm = TestDatabase.Service<MKPMService>();
            var mevzuat = MevzuatHelper.GetMevzuatRequest();
            var kapsam = KapsamHelper.GetKapsamRequest();
            var metot = MetotHelper.GetMetotRequest();
            var parametre = ParametreHelper.GetParametreRequest();
            parametre.LaboratuvarVarsayilanMetoduUid = metot.Uid;
            mkpm.AddMevzuat(mevzuat);
            mkpm.AddKapsam(kapsam);
            mkpm.AddMetot(metot);
            mkpm.AddParametre(parametre);
            var tablo = new TabloParametresiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, MevzuatUid = mevzuat.Uid, TabloAdi = "Tablo 1", Bilgi1 = "Limit",
                LabTabloParametreleri = new List<LabTabloParametresiDto> { new LabTabloParametresiDto { KapsamUid = kapsam.Uid, ParametreUid = parametre.Uid, LimitBirimiId = 2, Bilgi1 = "10" } }
            };

            var added = service.AddOrUpdateTabloParametresi(tablo);

            Assert.IsTrue(added.Status.IsSuccess);
            Assert.AreEqual(metot.Ad, added.Item.LabTabloParametreleri.Single().LaboratuvarVarsayilanMetodu);
            var satirlar = service.GetLabTabloParametreleri(new LabTabloParametresiRequest { Uid = tablo.Uid, Guncelleyen = 1 }).Items;
            Assert.AreEqual("10", satirlar.Single().Bilgi1);
            // The row saved with LimitBirimiId 2 is expected to read back with "mg/L" as its
            // LimitBirimi.
            Assert.AreEqual("mg/L", satirlar.Single().LimitBirimi);

            tablo.TabloAdi = "Tablo 1 güncel";
            // The replacement row carries the existing row's Uid, so it updates that row. The
            // later Single assertions on "20" would fail if a second row had been added.
            tablo.LabTabloParametreleri = new List<LabTabloParametresiDto> { new LabTabloParametresiDto { Uid = satirlar.Single().Uid, KapsamUid = kapsam.Uid, ParametreUid = parametre.Uid, LimitBirimiId = 2, Bilgi1 = "20" } };
            Assert.AreEqual("Tablo 1 güncel", service.AddOrUpdateTabloParametresi(tablo).Item.TabloAdi);
            var okunan = service.GetTabloParametresi(tablo).Item;
            Assert.AreEqual(mevzuat.Ad, okunan.Mevzuat);
            Assert.AreEqual("20", okunan.LabTabloParametreleri.Single().Bilgi1);
            Assert.AreEqual("20", service.GetTabloBilgileri(new LabTabloParametresiRequest { Uid = tablo.Uid, Guncelleyen = 1 }).Item.Bilgi1);
            Assert.IsTrue(service.GetTabloParametreleri(new TabloParametresiRequest { Guncelleyen = 1 }).Items.Any(x => x.Uid == tablo.Uid));
            Assert.IsTrue(service.GetTablolar(new TabloParametresiRequest { Guncelleyen = 1 }).Items.Any(x => x.Uid == tablo.Uid));
            Assert.AreEqual(tablo.Uid, service.GetTabloParametreleriByMevzuatUid(new TabloParametresiRequest { Guncelleyen = 1, MevzuatUid = mevzuat.Uid }).Items.Single().Uid);
            // The filter is given the mevzuat Uid and null for its last argument, and finds only
            // this table.
            Assert.AreEqual(tablo.Uid, service.GetTabloParametreleriFiltre(new TabloParametresiRequest { Guncelleyen = 1 }, 1, mevzuat.Uid, null).Result.Items.Single().Uid);

            // Deleting the lab row leaves the table itself readable with an empty row list.
            Assert.IsTrue(service.DeleteLabTabloParametresi(new LabTabloParametresiRequest { Uid = satirlar.Single().Uid, Guncelleyen = 1 }).Status.IsSuccess);
            Assert.AreEqual(0, service.GetTabloParametresi(tablo).Item.LabTabloParametreleri.Count);
        }

        /// <summary>
        /// An unknown MevzuatUid is NotFound. A known mevzuat with a row naming an unknown
        /// KapsamUid is InvalidRelatedEntity, and a blank request is InvalidRequest.
        /// </summary>
        [Test]
        public void U5_TabloParametresi_UnknownMevzuatOrKapsam()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var mevzuat = MevzuatHelper.GetMevzuatRequest();
            TestDatabase.Service<MKPMService>().AddMevzuat(mevzuat);
            var tablo = new TabloParametresiRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, MevzuatUid = Guid.NewGuid().ToNoDashString() };

            Assert.AreEqual(ResponseStatus.NotFound, service.AddOrUpdateTabloParametresi(tablo).Status);
            tablo.MevzuatUid = mevzuat.Uid;
            // LabTabloParametreleri is never assigned here, so this Add relies on the request
            // creating the list itself.
            tablo.LabTabloParametreleri.Add(new LabTabloParametresiDto { KapsamUid = Guid.NewGuid().ToNoDashString() });
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddOrUpdateTabloParametresi(tablo).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddOrUpdateTabloParametresi(new TabloParametresiRequest()).Status);
        }

        /// <summary>
        /// AddOrUpdateTesis is keyed by TesisId. The second call with the same id renames the row,
        /// and Single over the repository proves no second row was added. A request without TesisId
        /// is InvalidRequest.
        /// </summary>
        [Test]
        public void U6_TesisCacheAndSablonlar()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var tesisId = FbsId.Next(1000000, int.MaxValue);
            var tesis = new TesisRequest { Guncelleyen = 1, TesisId = tesisId, Ad = "Tesis A" };

            Assert.IsTrue(service.AddOrUpdateTesis(tesis).Status.IsSuccess);
            tesis.Ad = "Tesis B";
            Assert.AreEqual("Tesis B", service.AddOrUpdateTesis(tesis).Item.Ad);
            var tesisler = new TesisRepository(TestDatabase.Context).SelectAll(x => x.TesisId == tesisId).ToList();
            Assert.AreEqual("Tesis B", tesisler.Single().Ad);
            Assert.IsTrue(service.GetTesisler(new TesisRequest { Guncelleyen = 1 }).Items.Any(x => x.Ad == "Tesis B"));
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddOrUpdateTesis(new TesisRequest { Guncelleyen = 1 }).Status);

            var sablonlar = new SablonRepository(TestDatabase.Context);
            // The Sablon is inserted through SablonRepository, and SaveChanges is needed before
            // the insert reaches the database that the service then reads and updates.
            var sablon = sablonlar.Insert(new Sablon { Uid = Guid.NewGuid().ToNoDashString(), Ad = "Rapor", DosyaYolu = "rapor.docx" }, 1);
            sablonlar.SaveChanges();
            var request = new SablonRequest { Uid = sablon.Uid, Guncelleyen = 1, Aktif = true, Ad = "Rapor 2", DosyaYolu = "rapor2.docx" };

            Assert.AreEqual("rapor.docx", service.GetSablon(request).Item.DosyaYolu);
            Assert.AreEqual("rapor2.docx", service.UpdateSablon(request).Item.DosyaYolu);
            Assert.AreEqual("Rapor 2", service.GetSablonlar(new SablonRequest { Guncelleyen = 1 }).Items.Single(x => x.Uid == sablon.Uid).Ad);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetSablon(new SablonRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1 }).Status);
        }

        /// <summary>
        /// Adding a duyuru with no Link returns "#". A Bildirim tied to it through KayitUid follows
        /// the duyuru: an update copies the new text into the bildirim's Aciklama, and a delete
        /// removes the bildirim too.
        /// </summary>
        [Test]
        public void U7_LaboratuvarDuyurusu_KeepsItsNotificationsInStep()
        {
            var service = TestDatabase.Service<AdministrationService>();
            var bildirimler = TestDatabase.Service<BildirimService>();
            var kullanici = AddKullanici(service);
            var duyuru = new LaboratuvarDuyuruRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Duyuru = "Duyuru " + Guid.NewGuid() };
            Assert.AreEqual("#", service.AddLaboratuvarDuyuru(duyuru).Item.Link);
            var bildirim = BildirimHelper.GetBildirimRequest(kullanici.Uid);
            bildirim.KayitUid = duyuru.Uid;
            bildirimler.AddBildirim(bildirim);

            duyuru.Duyuru = "Güncel " + duyuru.Duyuru;
            duyuru.Link = "/duyuru";
            Assert.AreEqual("/duyuru", service.UpdateLaboratuvarDuyuru(duyuru).Item.Link);
            var bildirimRepository = new BildirimRepository(TestDatabase.Context);
            Assert.AreEqual(duyuru.Duyuru, bildirimRepository.SelectFirst(x => x.Uid == bildirim.Uid).Aciklama);
            Assert.AreEqual(duyuru.Duyuru, service.GetLaboratuvarDuyuru(duyuru).Item.Duyuru);
            Assert.IsTrue(service.GetLaboratuvarDuyurulari(new LaboratuvarDuyuruRequest { Guncelleyen = 1 }).Items.Any(x => x.Uid == duyuru.Uid));
            var ayni = new LaboratuvarDuyuruRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Duyuru = duyuru.Duyuru };
            // The duyuru uses a new Uid but the same text, and it still counts as one existing
            // match, so LaboratuvarDuyuruVarmi compares by text.
            Assert.AreEqual(1, service.LaboratuvarDuyuruVarmi(ayni).Items.Count);

            Assert.IsTrue(service.DeleteLaboratuvarDuyuru(duyuru).Status.IsSuccess);
            Assert.IsNull(bildirimRepository.SelectFirst(x => x.Uid == bildirim.Uid));
            Assert.AreEqual(ResponseStatus.NotFound, service.GetLaboratuvarDuyuru(duyuru).Status);
            // Updating a deleted duyuru is NotFound rather than recreating it.
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateLaboratuvarDuyuru(duyuru).Status);
        }
    }
}
