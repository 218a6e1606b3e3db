/*
 * Tests smaller services against the test database: duty rosters, messaging channels and messages,
 * file records, province and district lookups, and record and login logs. Each test builds rows
 * with fresh Uids and reads them back through the same service. A companion test checks which
 * status each kind of bad input gets. Users come from AdministrationService.AddKullanici, because
 * the duty and message services resolve user Uids and fail when a user is unknown.
 */
using System;
using System.Linq;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Repository;
using Syvaza.Test.Helpers;

namespace Syvaza.Test.Jobs
{
    [TestFixture]
    public class OtherServicesTests
    {
        /// <summary>
        /// Adds a user through the administration service and fails the test at once if that fails.
        /// The request is returned because later assertions compare its Uid and Ad.
        /// </summary>
        private static KullaniciRequest AddKullanici()
        {
            var request = KullaniciHelper.GetKullaniciRequest();
            Assert.IsTrue(TestDatabase.Service<AdministrationService>().AddKullanici(request).Status.IsSuccess);
            return request;
        }

        [Test]
        public void O1_Nobet_AddUpdateListDelete()
        {
            var service = TestDatabase.Service<NobetService>();
            var kullanici = AddKullanici();
            var request = NobetHelper.GetNobetRequest(kullanici.Uid);

            var added = service.AddNobet(request);

            NobetHelper.AssertNobetDto(added, request);
            // The duty response resolves the user's name from the user Uid.
            Assert.AreEqual(kullanici.Ad, added.Item.KullaniciAdi);
            // A second user lets the update be seen reassigning the duty to someone else.
            var nobetci = AddKullanici();
            NobetHelper.UpdateNobetRequest(request);
            request.KullaniciUid = nobetci.Uid;
            // The end date is five days from today and must be read back unchanged below.
            request.BitisTarihi = DateTime.Today.AddDays(5);
            NobetHelper.AssertNobetDtoForUpdate(service.UpdateNobet(request), request);
            var okunan = service.GetNobet(request).Item;
            Assert.AreEqual(nobetci.Uid, okunan.KullaniciUid);
            Assert.AreEqual(request.BitisTarihi, okunan.BitisTarihi);
            Assert.IsTrue(service.GetNobetler(NobetHelper.GetNobetlerRequest()).Items.Any(x => x.Uid == request.Uid));

            Assert.IsTrue(service.DeleteNobet(request).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetNobet(request).Status);
        }

        [Test]
        public void O1_Nobet_UnknownKullaniciOrNobet()
        {
            var service = TestDatabase.Service<NobetService>();
            // The request is built without any user added by this test, and the add is expected to
            // fail with NotFound and a description starting with Kullanıcı.
            var request = NobetHelper.GetNobetRequest();

            var response = service.AddNobet(request);

            Assert.AreEqual(ResponseStatus.NotFound, response.Status);
            StringAssert.StartsWith("Kullanıcı", response.Status.InnerDescription);
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateNobet(request).Status);
            // With Guncelleyen 0, the same request that gave NotFound now gives InvalidRequest, so
            // this check runs before the user lookup.
            request.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddNobet(request).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.DeleteNobet(request).Status);
        }

        [Test]
        public void O2_YazismaKanaliVeMesajlari()
        {
            var service = TestDatabase.Service<YazismaService>();
            var kullanici = AddKullanici();
            // The caller sets the channel Uid and reuses it for update, for get and as the
            // messages' channel.
            var kanal = new YazismaKanaliRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, YazismaTipi = "Laboratuvar" };
            Assert.AreEqual("Laboratuvar", service.AddYazismaKanali(kanal).Item.YazismaTipi);
            kanal.YazismaTipi = "Denetim";
            Assert.AreEqual("Denetim", service.UpdateYazismaKanali(kanal).Item.YazismaTipi);
            Assert.AreEqual("Denetim", service.GetYazismaKanali(kanal).Item.YazismaTipi);
            Assert.IsTrue(service.GetYazismaKanallari(kanal).Items.Any(x => x.Uid == kanal.Uid));

            var dosya = new DosyaRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Ad = "ek.pdf", DosyaYolu = "/App_Data/Files/ek.pdf", Tur = "pdf" };
            // The file is registered first so the second message can refer to it by Uid.
            TestDatabase.Service<DosyaService>().AddDosya(dosya);
            var ilk = new YazismaMesajlariRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, YazismaKanaliUid = kanal.Uid, KullaniciUid = kullanici.Uid, Mesaj = "Merhaba" };
            var ikinci = new YazismaMesajlariRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, YazismaKanaliUid = kanal.Uid, KullaniciUid = kullanici.Uid, Mesaj = "Ek gönderildi", DosyaUid = dosya.Uid };
            Assert.IsTrue(service.AddYazismaMesaji(ilk).Status.IsSuccess);
            // The response carries the file's name, ek.pdf, resolved from DosyaUid.
            Assert.AreEqual("ek.pdf", service.AddYazismaMesaji(ikinci).Item.Dosya);

            var mesajlar = service.GetYazismaMesajlari(new YazismaMesajlariRequest { Guncelleyen = 1, YazismaKanaliUid = kanal.Uid }).Items;
            // Messages come back newest first: Ek gönderildi, added second, comes before Merhaba.
            // So mesajlar[1] is the first message, and its sender name is the user's.
            CollectionAssert.AreEqual(new[] { "Ek gönderildi", "Merhaba" }, mesajlar.Select(x => x.Mesaj));
            Assert.AreEqual(kullanici.Ad, mesajlar[1].KullaniciAdi);
        }

        [Test]
        public void O2_YazismaMesaji_UnknownDosyaOrKullanici()
        {
            var service = TestDatabase.Service<YazismaService>();
            var kullanici = AddKullanici();
            // A known user with an unknown file Uid isolates the file check.
            var request = new YazismaMesajlariRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, KullaniciUid = kullanici.Uid, DosyaUid = Guid.NewGuid().ToNoDashString() };

            StringAssert.StartsWith("Dosya", service.AddYazismaMesaji(request).Status.InnerDescription);
            // Clearing the file and using an unknown user moves the failure to the user check,
            // which reports InvalidRelatedEntity rather than NotFound.
            request.DosyaUid = null;
            request.KullaniciUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddYazismaMesaji(request).Status);
            // The message's Uid belongs to no channel, so updating a channel with it gives
            // NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateYazismaKanali(new YazismaKanaliRequest { Uid = request.Uid, Guncelleyen = 1 }).Status);
        }

        [Test]
        public void O3_Dosya_RegisterAndFetch()
        {
            var service = TestDatabase.Service<DosyaService>();
            var request = new DosyaRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, Ad = "rapor.docx", DosyaYolu = "/App_Data/Files/rapor.docx", Tur = "docx" };

            Assert.IsTrue(service.AddDosya(request).Status.IsSuccess);

            // Reads back by the request's Uid. Name, path and type must come back as sent.
            var dosya = service.GetDosya(request).Item;
            Assert.AreEqual("rapor.docx", dosya.Ad);
            Assert.AreEqual("/App_Data/Files/rapor.docx", dosya.DosyaYolu);
            Assert.AreEqual("docx", dosya.Tur);
            Assert.IsTrue(service.GetDosyalar(new DosyaRequest { Guncelleyen = 1 }).Items.Any(x => x.Uid == request.Uid));
            Assert.AreEqual(ResponseStatus.NotFound, service.GetDosya(new DosyaRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1 }).Status);
            // A request with only Guncelleyen, lacking a Uid and a name, is refused as
            // InvalidRequest.
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddDosya(new DosyaRequest { Guncelleyen = 1 }).Status);
        }

        [Test]
        public void O4_IllerVeIlceler_ThroughTheOracleQueries()
        {
            // Inserts provinces 9901 and 9902 with their districts, and ON CONFLICT lets a rerun
            // skip rows already present. Merkez (99012) is inserted before Çamlıca (99011).
            TestDatabase.Context.Database.ExecuteSqlCommand(
                @"INSERT INTO lab_yeterlik.""Il"" (""Id"", ""Ad"") VALUES (9901, 'Deneme İli'), (9902, 'Öteki İl') ON CONFLICT DO NOTHING;
                  INSERT INTO lab_yeterlik.""Ilce"" (""Id"", ""Ad"", ""IlId"") VALUES (99012, 'Merkez', 9901), (99011, 'Çamlıca', 9901), (99021, 'Başka', 9902) ON CONFLICT DO NOTHING");
            var service = TestDatabase.Service<DataService>();

            var iller = service.GetIller(new IlRequest());
            var ilceler = service.GetIlceler(new IlceRequest { IlId = 9901 });

            Assert.IsTrue(iller.Status.IsSuccess);
            Assert.AreEqual("Deneme İli", iller.Items.Single(x => x.Id == 9901).Ad);
            // Provinces come back in ascending Id order.
            CollectionAssert.IsOrdered(iller.Items.Select(x => x.Id));
            Assert.IsTrue(ilceler.Status.IsSuccess);
            // Although Merkez was inserted first, Çamlıca comes first; Id order (99011 before
            // 99012) and name order both give that. Başka, which belongs to 9902, is left out.
            CollectionAssert.AreEqual(new[] { "Çamlıca", "Merkez" }, ilceler.Items.Select(x => x.Ad));
            // An unknown province gives an empty, non-null list.
            Assert.AreEqual(0, service.GetIlceler(new IlceRequest { IlId = -1 }).Items.Count);
        }

        [Test]
        public void O5_KayitLogVeLoginLog()
        {
            var kayitLog = TestDatabase.Service<KayitLogService>();
            var loginLog = TestDatabase.Service<LoginLogService>();
            var kayit = KayitLogHelper.GetKayitLogRequest();
            var giris = LoginLogHelper.GetLoginLogRequest();
            // A fixed Ip lets the listed entry be checked by value.
            giris.Ip = "127.0.0.1";

            var kayitEklenen = kayitLog.AddKayitLog(kayit);
            var girisEklenen = loginLog.AddLoginLog(giris);

            KayitLogHelper.AssertKayitLogDto(kayitEklenen, kayit);
            // The stored record, read straight from the repository, holds the display name of the
            // Insert operation type.
            Assert.AreEqual(IslemTuru.Insert.DisplayName, new KayitLogRepository(TestDatabase.Context).SelectFirst(x => x.Uid == kayit.Uid).IslemTuru);
            LoginLogHelper.AssertLoginLogDto(girisEklenen, giris);
            // The listing is filtered by the login entry's Uid, and Single then picks that entry.
            var loglar = loginLog.GetLoginLoglar(new LoginLogRequest { Uid = giris.Uid, Guncelleyen = 1 }).Items;
            Assert.AreEqual("127.0.0.1", loglar.Single(x => x.Uid == giris.Uid).Ip);
        }

        [Test]
        public void O5_InvalidLogRequests_AreRefused()
        {
            var giris = LoginLogHelper.GetLoginLogRequest();
            // An empty Ip alone makes the login entry invalid.
            giris.Ip = "";
            var kayit = KayitLogHelper.GetKayitLogRequest();
            // Guncelleyen 0 is refused for the record log as well.
            kayit.Guncelleyen = 0;

            Assert.AreEqual(ResponseStatus.InvalidRequest, TestDatabase.Service<LoginLogService>().AddLoginLog(giris).Status);
            // The listing request built by the helper is expected to be refused as InvalidRequest.
            Assert.AreEqual(ResponseStatus.InvalidRequest, TestDatabase.Service<LoginLogService>().GetLoginLoglar(LoginLogHelper.GetLoginLoglarRequest()).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, TestDatabase.Service<KayitLogService>().AddKayitLog(kayit).Status);
        }
    }
}
