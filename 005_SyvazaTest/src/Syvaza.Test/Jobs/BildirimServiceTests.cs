/*
 * Tests the notification service against the shared test database. Notifications are added for a
 * new user on a random facility id, then listed, counted, filtered and marked read or unread.
 * Group notifications are reached through group uids alone. Notification-group settings are added,
 * queried, checked for duplicates and deleted. Dashboard counters of several other services are
 * checked after rows are inserted straight through repositories. Tests share only the database, so
 * each one keeps its rows apart with a random facility id or new GUIDs rather than depending on
 * run order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Test.Helpers;

namespace Syvaza.Test.Jobs
{
    [TestFixture]
    public class BildirimServiceTests
    {
        /// <summary>
        /// One generator serves every test. Facility ids are drawn from 1000 up to int.MaxValue -
        /// 1, so each test starts on a facility that almost surely has no notifications or counted
        /// rows.
        /// </summary>
        private static readonly Random Random = new Random();

        /// <summary>
        /// Creates the user through the administration service and fails the test at once if that
        /// is refused. The returned request supplies the Uid the notifications point to and the Ad
        /// the listing is compared with.
        /// </summary>
        private static KullaniciRequest AddKullanici()
        {
            var request = KullaniciHelper.GetKullaniciRequest();
            Assert.IsTrue(TestDatabase.Service<AdministrationService>().AddKullanici(request).Status.IsSuccess);
            return request;
        }

        /// <summary>
        /// Forces Okundu to false so every added notification starts out unread and counts toward
        /// GetAdet. With the defaults (type 0, no group uid) the notification is tied only to the
        /// user and the facility.
        /// </summary>
        private static BildirimRequest AddBildirim(BildirimService service, KullaniciRequest kullanici, long tesisId, int tip = 0, string grupUid = null)
        {
            var request = BildirimHelper.GetBildirimRequest(kullanici.Uid);
            request.Okundu = false;
            request.TesisId = tesisId;
            request.BildirimTipi = tip;
            request.GrupUid = grupUid;
            Assert.IsTrue(service.AddBildirim(request).Status.IsSuccess);
            return request;
        }

        /// <summary>
        /// Guncelleyen is set to 1 because requests without it are refused (see the counter tests).
        /// kullaniciUid may be null to query by facility alone. Each group uid goes into
        /// KullaniciGruplari, which lets the group test find a notification with facility 0 and no
        /// user.
        /// </summary>
        private static BildirimRequest ListeRequest(string kullaniciUid, long tesisId, params string[] gruplar)
        {
            var request = new BildirimRequest { Uid = kullaniciUid, Guncelleyen = 1, TesisId = tesisId };
            request.KullaniciGruplari.AddRange(gruplar);
            return request;
        }

        /// <summary>
        /// Unwraps a count response. Single() throws unless the service returns exactly one item,
        /// so a response with no count row, or more than one, fails the test here.
        /// </summary>
        private static int Adet(Syvaza.Contract.Models.Response.BildirimResponse response)
        {
            Assert.IsTrue(response.Status.IsSuccess);
            return response.Items.Single().Adet;
        }

        [Test]
        public void K1_Bildirimler_AddListAndMarkRead()
        {
            // The type-2 notification is added second, and the listing below expects it first, so
            // the list is expected newest first.
            var service = TestDatabase.Service<BildirimService>();
            var kullanici = AddKullanici();
            long tesisId = Random.Next(1000, int.MaxValue);
            var ilk = AddBildirim(service, kullanici, tesisId);
            var ikinci = AddBildirim(service, kullanici, tesisId, 2);

            var liste = service.GetBildirimler(ListeRequest(kullanici.Uid, tesisId)).Items;
            CollectionAssert.AreEqual(new[] { ikinci.Uid, ilk.Uid }, liste.Select(x => x.Uid));
            Assert.AreEqual(kullanici.Ad, liste[0].Kullanici);
            // Only the type-2 notification is checked. The test expects type 2 to be shown with
            // the BasvuruYapildi display name.
            Assert.AreEqual(BildirimTuru.BasvuruYapildi.DisplayName, liste[0].BildirimTuru);
            // With a null user the layout listing still returns both rows, because they share the
            // random facility.
            Assert.AreEqual(2, service.GetBildirimlerLayout(ListeRequest(null, tesisId)).Items.Count);
            Assert.AreEqual(2, Adet(service.GetAdet(ListeRequest(kullanici.Uid, tesisId))));
            // Of the two notifications on this facility, only the one added with type 2 comes back
            // when the third argument is 2.
            var sayfa = service.GetBildirimlerFiltreli(ListeRequest(kullanici.Uid, tesisId), 1, 2).Result;
            Assert.AreEqual(ikinci.Uid, sayfa.Items.Single().Uid);

            // Marking one notification read drops the unread count from 2 to 1 on the next line.
            Assert.IsTrue(service.OkunduOlarakIsaretle(ilk).Item.Okundu);
            Assert.AreEqual(1, Adet(service.GetAdet(ListeRequest(kullanici.Uid, tesisId))));
            // Marking it unread again brings the count back to 2. That count is taken with a null
            // user, so GetAdet also counts by facility alone.
            Assert.IsFalse(service.OkunmadiOlarakIsaretle(ilk).Item.Okundu);
            Assert.AreEqual(2, Adet(service.GetAdet(ListeRequest(null, tesisId))));

            // This request has only Guncelleyen and the facility. Every notification of that
            // facility is expected back as read, and the unread count then falls to 0.
            var okunan = service.TumunuOku(new BildirimRequest { Guncelleyen = 1, TesisId = tesisId });
            Assert.IsTrue(okunan.Status.IsSuccess);
            Assert.IsTrue(okunan.Items.All(x => x.Okundu));
            Assert.AreEqual(0, Adet(service.GetAdet(ListeRequest(kullanici.Uid, tesisId))));
        }

        [Test]
        public void K1_GroupNotifications_AreListedForTheUsersGroups()
        {
            var service = TestDatabase.Service<BildirimService>();
            var kullanici = AddKullanici();
            var grupUid = Guid.NewGuid().ToNoDashString();
            // The group uid is new, so this is the only notification addressed to it; Single() on
            // each query below relies on that.
            var bildirim = AddBildirim(service, kullanici, Random.Next(1000, int.MaxValue), 1, grupUid);

            // Facility 0 and a null user are passed on purpose: the group uid in KullaniciGruplari
            // must be enough to find the notification.
            Assert.AreEqual(bildirim.Uid, service.GetBildirimler(ListeRequest(null, 0, grupUid)).Items.Single().Uid);
            Assert.AreEqual(bildirim.Uid, service.GetBildirimlerLayout(ListeRequest(null, 0, grupUid)).Items.Single().Uid);
            Assert.AreEqual(1, service.GetBildirimlerFiltreli(ListeRequest(null, 0, grupUid), 1, 0).Result.TotalCount);
            Assert.AreEqual(1, Adet(service.GetAdet(ListeRequest(null, 0, grupUid))));
        }

        [Test]
        public void K1_InvalidOrUnknown_AreAnswered()
        {
            var service = TestDatabase.Service<BildirimService>();
            // No user is created first, so the helper's request points at nothing stored, and add
            // and mark-read are both expected to answer NotFound.
            var request = BildirimHelper.GetBildirimRequest();

            Assert.AreEqual(ResponseStatus.NotFound, service.AddBildirim(request).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.OkunduOlarakIsaretle(request).Status);
            // An empty Uid changes the answer to InvalidRequest, so the request's shape is checked
            // before any lookup.
            request.Uid = "";
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddBildirim(request).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.OkunmadiOlarakIsaretle(request).Status);
            // A request with no user, facility or Guncelleyen cannot be counted at all.
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.GetAdet(new BildirimRequest()).Status);
        }

        [Test]
        public void K2_BildirimGruplari()
        {
            var service = TestDatabase.Service<BildirimService>();
            var grup = GrupHelper.GetGrupRequest();
            // The group is added without checking the result; the assertion on the group name
            // below would catch a failure.
            TestDatabase.Service<AdministrationService>().AddGrup(grup);
            var request = new BildirimGrubuRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, GrupUid = grup.Uid, BildirimKonusuId = BildirimKonusu.KomisyonOnayi.Value, Mail = true };

            var added = service.AddBildirimGrubu(request);

            // The returned item carries the group's name, not just its uid.
            Assert.AreEqual(grup.Ad, added.Item.Grup);
            Assert.AreEqual(BildirimKonusu.KomisyonOnayi.DisplayName, service.GetBildirimGrubu(request).Item.BildirimKonusu);
            Assert.IsTrue(service.GetBildirimGruplari(new BildirimGrubuRequest { Guncelleyen = 1, BildirimKonusuId = BildirimKonusu.KomisyonOnayi.Value }).Items.Any(x => x.Uid == request.Uid));
            // The same group filtered by another subject must not appear, so BildirimKonusuId
            // narrows the list.
            Assert.IsFalse(service.GetBildirimGruplari(new BildirimGrubuRequest { Guncelleyen = 1, BildirimKonusuId = BildirimKonusu.AskiIptalCeza.Value }).Items.Any(x => x.Uid == request.Uid));
            // A second setting with the same group and subject but a new Uid. The existence check
            // is expected to find the stored row for it (count 1), but nothing for the stored row
            // itself (count 0), so a row does not count as its own duplicate.
            var ayni = new BildirimGrubuRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, GrupUid = grup.Uid, BildirimKonusuId = BildirimKonusu.KomisyonOnayi.Value };
            Assert.AreEqual(1, service.BildirimGrubuVarmi(ayni).Items.Count);
            Assert.AreEqual(0, service.BildirimGrubuVarmi(request).Items.Count);

            Assert.IsTrue(service.DeleteBildirimGrubu(request).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetBildirimGrubu(request).Status);
            // After deletion, an add that names a group uid no one created is refused with
            // NotFound.
            ayni.GrupUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, service.AddBildirimGrubu(ayni).Status);
        }

        [Test]
        public void K3_DashboardCounters_CountPerFacility()
        {
            // Counts for the facility-scoped counters start at 0 on this unused facility, so after
            // one insert each must read exactly 1.
            long tesisId = Random.Next(1000, int.MaxValue);
            var context = TestDatabase.Context;
            Func<int>[] sayaclar =
            {
                () => Adet(TestDatabase.Service<BasvuruService>().getBasvuruAdet(new BasvuruRequest { Guncelleyen = 1, TesisId = tesisId })),
                () => Adet(TestDatabase.Service<LaboratuvarService>().getLaboratuvarAdet(new LaboratuvarRequest { Guncelleyen = 1, TesisId = tesisId })),
                () => Adet(TestDatabase.Service<EmisyonService>().getOlcumAdet(new EmisyonRequest { Guncelleyen = 1, TesisId = tesisId })),
                () => Adet(TestDatabase.Service<ImisyonService>().getOlcumAdet(new ImisyonRequest { Guncelleyen = 1, TesisId = tesisId })),
                () => Adet(TestDatabase.Service<GurultuTitresimService>().getOlcumAdet(new GurultuTitresimRequest { Guncelleyen = 1, TesisId = tesisId })),
            };
            // These counters take no facility and count every row in the database, including rows
            // other tests leave behind. They are therefore compared before and after, not against
            // fixed values.
            Func<int>[] toplamlar =
            {
                () => Adet(TestDatabase.Service<DenetimService>().getDenetimAdet(new DenetimRequest { Guncelleyen = 1 })),
                () => Adet(TestDatabase.Service<NumuneService>().getNumuneAdet(new NumuneRequest { Guncelleyen = 1 })),
                () => Adet(TestDatabase.Service<AnalizService>().getAnalizAdet(new AnalizYeterlikRequest { Guncelleyen = 1 })),
                () => Adet(TestDatabase.Service<NobetService>().getNobetAdet(new NobetRequest { Guncelleyen = 1 })),
            };
            // ToList() runs the counters now; without it the lazy Select would run them only after
            // the inserts.
            var once = toplamlar.Select(x => x()).ToList();

            // Two applications of different types go in on the same facility, yet the application
            // counter is expected to be 1, so only one of these two types is counted.
            new BasvuruRepository(context).Insert(new Basvuru { Uid = Guid.NewGuid().ToNoDashString(), TesisId = tesisId, TipId = BasvuruTipi.Yeterlik.Value }, 1);
            new BasvuruRepository(context).Insert(new Basvuru { Uid = Guid.NewGuid().ToNoDashString(), TesisId = tesisId, TipId = BasvuruTipi.BelgeIptal.Value }, 1);
            new LaboratuvarRepository(context).Insert(new Laboratuvar { Uid = Guid.NewGuid().ToNoDashString(), TesisId = tesisId }, 1);
            new EmisyonRepository(context).Insert(new Emisyon { Uid = Guid.NewGuid().ToNoDashString(), TesisId = tesisId }, 1);
            new ImisyonRepository(context).Insert(new Imisyon { Uid = Guid.NewGuid().ToNoDashString(), TesisId = tesisId }, 1);
            new GurultuTitresimRepository(context).Insert(new GurultuTitresim { Uid = Guid.NewGuid().ToNoDashString(), TesisId = tesisId }, 1);
            // Rows are inserted straight through repositories on the shared context, without going
            // through the services whose counters are tested.
            new DenetimRepository(context).Insert(new Denetim { Uid = Guid.NewGuid().ToNoDashString() }, 1);
            new NumuneRepository(context).Insert(new Numune { Uid = Guid.NewGuid().ToNoDashString(), TesisId = tesisId }, 1);
            new AnalizLaboratuvarRepository(context).Insert(new AnalizLaboratuvar { Uid = Guid.NewGuid().ToNoDashString() }, 1);
            new NobetRepository(context).Insert(new Nobet { Uid = Guid.NewGuid().ToNoDashString(), BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today }, 1);
            // Persists all pending inserts in one go before any counter reads them again.
            context.SaveChanges();

            CollectionAssert.AreEqual(new[] { 1, 1, 1, 1, 1 }, sayaclar.Select(x => x()));
            // Each counter without a facility must have grown by exactly one, for example from 7
            // to 8.
            CollectionAssert.AreEqual(once.Select(x => x + 1), toplamlar.Select(x => x()));
        }

        [Test]
        public void K3_Counters_WithoutFacilityCountAllAndRefuseGuncelleyenZero()
        {
            long tesisId = Random.Next(1000, int.MaxValue);
            var laboratuvarService = TestDatabase.Service<LaboratuvarService>();
            // The starting total of all laboratories, taken before one more is inserted on a
            // random facility.
            var hepsi = Adet(laboratuvarService.getLaboratuvarAdet(new LaboratuvarRequest { Guncelleyen = 1 }));
            new LaboratuvarRepository(TestDatabase.Context).Insert(new Laboratuvar { Uid = Guid.NewGuid().ToNoDashString(), TesisId = tesisId }, 1);
            TestDatabase.Context.SaveChanges();

            Assert.AreEqual(hepsi + 1, Adet(laboratuvarService.getLaboratuvarAdet(new LaboratuvarRequest { Guncelleyen = 1 })));
            // A facility id alone is not enough: without Guncelleyen the counter refuses the
            // request.
            Assert.AreEqual(ResponseStatus.InvalidRequest, laboratuvarService.getLaboratuvarAdet(new LaboratuvarRequest { TesisId = tesisId }).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, TestDatabase.Service<NobetService>().getNobetAdet(new NobetRequest()).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, TestDatabase.Service<EmisyonService>().getOlcumAdet(new EmisyonRequest()).Status);
        }
    }
}
