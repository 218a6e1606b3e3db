/*
 * Tests the sample service against the test database. Step 1 records a sample's general data. Step
 * 2 adds its details, its table parameters and its on-site readings. Later calls revise, update,
 * list, delete and read the sample back. All rows go through the shared TestDatabase.Context, so
 * the helpers that insert users, provinces and reference rows must run before the service call
 * that looks those rows up. Rows get fresh Uids, and the province insert tolerates an existing Id,
 * so the tests do not need an empty database. The internal static helpers are reused by
 * ZorunluYeterlikServiceTests through a static import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Test.Helpers;

namespace Syvaza.Test.Jobs
{
    [TestFixture]
    public class NumuneServiceTests
    {
        // a laboratory employee in a group, as the sample form's staff pick-list offers them
        internal static Kullanici Personel()
        {
            // The user gets a fresh Uid. The group membership below copies that Uid and the first
            // name, which is how the membership row points at the user.
            var kullanici = new Kullanici { Uid = Guid.NewGuid().ToNoDashString(), Ad = "Ayşe", Soyad = "Yılmaz" };
            new KullaniciRepository(TestDatabase.Context).Insert(kullanici, 1);
            // The membership is in a group named Laboratuvar, with a random group Uid that no
            // group row inserted here carries.
            new GrupKullanicilariRepository(TestDatabase.Context).Insert(new GrupKullanicilari
            {
                Uid = Guid.NewGuid().ToNoDashString(), GrupUid = Guid.NewGuid().ToNoDashString(), Grup = "Laboratuvar",
                KullaniciUid = kullanici.Uid, Kullanici = kullanici.Ad
            }, 1);
            // One SaveChanges on the shared context writes whatever the two repository inserts
            // left pending, before the user is handed to a request.
            TestDatabase.Context.SaveChanges();
            return kullanici;
        }

        /// <summary>
        /// Puts a province into lab_yeterlik."Il" over its own Npgsql connection, opened from the
        /// context's connection string, with bound parameters. ON CONFLICT DO NOTHING lets several
        /// tests insert the same Id, such as 6, without an error.
        /// </summary>
        internal static void Il(int id, string ad)
        {
            using (var connection = new NpgsqlConnection(TestDatabase.Context.Database.Connection.ConnectionString))
            using (var command = new NpgsqlCommand("INSERT INTO lab_yeterlik.\"Il\" (\"Id\", \"Ad\") VALUES (@id, @ad) ON CONFLICT DO NOTHING", connection))
            {
                command.Parameters.AddWithValue("id", id);
                command.Parameters.AddWithValue("ad", ad);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Saves any entity at once with a new Uid, replacing any Uid the caller set. The returned
        /// entity then carries the keys that later rows refer to, as NumuneAdim2 uses parametre.Id
        /// right after saving the parameter.
        /// </summary>
        internal static T Kayit<T>(T entity) where T : BaseEntity
        {
            entity.Uid = Guid.NewGuid().ToNoDashString();
            TestDatabase.Context.Set<T>().Add(entity);
            TestDatabase.Context.SaveChanges();
            return entity;
        }

        /// <summary>
        /// Builds a step-1 request from the shared helper with the given user as laboratory staff.
        /// It then sets the status to sample registration and the purpose to inspection.
        /// </summary>
        internal static NumuneRequest NumuneRequest(Kullanici personel)
        {
            var request = NumuneGenelBilgilerHelper.GetNumuneGenelBilgisiRequest(laboratuvarPersoneliUid: personel.Uid);
            request.NumuneStatusuId = NumuneStatusu.NumuneKaydi.Value;
            request.NumuneninAlinisAmaciId = NumuneninAlinisAmaci.Denetim.Value;
            return request;
        }

        [Test]
        public void N1_AddNumuneAdim1_ThenReviseEditAndDelete()
        {
            var service = TestDatabase.Service<NumuneService>();
            // The province must exist before step 1, because the test expects the service to fill
            // IlMudurlugu with this province's name when the taking institution is a provincial
            // directorate.
            Il(6, "ANKARA");
            var request = NumuneRequest(Personel());
            request.NumuneyiAlanKurumId = NumuneyiAlanKurum.IlMudurlukleri.Value;
            request.IlId = 6;

            var added = service.AddNumuneAdim1(request);

            Assert.IsTrue(added.Status.IsSuccess, added.Status.InnerDescription);
            NumuneGenelBilgilerHelper.AssertNumuneGenelBilgilerDto(service.GetNumune(request), request);
            Assert.AreEqual("ANKARA", added.Item.IlMudurlugu);
            // Step 1 also creates an analysis-laboratory row, found through the Uid the response
            // returns, and its Numara must equal the sample number.
            var analiz = new AnalizLaboratuvarRepository(TestDatabase.Context).SelectFirst(x => x.Uid == added.Item.AnalizLaboratuvarUid);
            Assert.AreEqual(request.NumuneNumarasi, analiz.Numara);

            var revizyon = NumuneRequest(Personel());
            revizyon.NumuneNumarasi = "22-T-00001";
            // Revising a base number appends a counter: the first revision of 22-T-00001 is
            // expected as 22-T-00001-R1.
            var revize = service.AddNumuneAdim1Revize(revizyon);
            Assert.IsTrue(revize.Status.IsSuccess, "revize " + revize.Status);
            Assert.AreEqual("22-T-00001-R1", revize.Item.NumuneNumarasi);
            // A new Uid makes the second call a separate revision record. Sent with 22-T-00001
            // again, the counter moves on to R2.
            revizyon.Uid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual("22-T-00001-R2", service.AddNumuneAdim1Revize(revizyon).Item.NumuneNumarasi);

            // Update and read-back reuse the original request, so its Uid still points at the
            // step-1 sample and not at a revision.
            NumuneGenelBilgilerHelper.UpdateNumuneGenelBilgilerRequest(request);
            var u = service.UpdateNumune(request); Assert.IsTrue(u.Status.IsSuccess, "update " + u.Status + u.Status.InnerDescription);
            NumuneGenelBilgilerHelper.AssertNumuneGenelBilgilerDto(service.GetNumune(request), request);

            Assert.IsTrue(service.DeleteNumune(request).Status.IsSuccess);
            // After deletion, a lookup by the same Uid reports NotFound instead of returning an
            // empty item.
            Assert.AreEqual(ResponseStatus.NotFound, service.GetNumune(request).Status);
        }
    
        // step 2 of a sample taken with one parameter of a limit table and one parameter measured on site
        internal static NumuneResponse NumuneAdim2(NumuneService service, NumuneDto numune, out LabTabloParametresi limit, out Parametre yerinde)
        {
            // Legislation, table and parameter are each saved before the next, so the Uids and Id
            // that the next row copies are already set.
            var mevzuat = Kayit(new Mevzuat { Ad = "Su Kirliliği Kontrolü Yönetmeliği" });
            var tablo = Kayit(new TabloParametresi { MevzuatUid = mevzuat.Uid, TabloAdi = "Tablo 5.1" });
            var parametre = Kayit(new Parametre { Ad = "KOİ" });
            limit = Kayit(new LabTabloParametresi
            {
                TabloParametresiUid = tablo.Uid, ParametreId = parametre.Id, ParametreUid = parametre.Uid, Parametre = parametre.Ad,
                LimitBirimiId = LimitBirimi.mgl.Value, LimitBirimi = LimitBirimi.mgl.DisplayName, Bilgi1 = "160", Bilgi2 = "100", LaboratuvarVarsayilanMetodu = "SM 5220 B"
            });
            yerinde = Kayit(new Parametre { Ad = "pH" });
            var metot = Kayit(new Metot { Ad = "SM 4500-H+ B" });

            // NumuneUid and AnalizLaboratuvarUid come from the step-1 response, which ties step 2
            // to that sample. The status moves to analysis in progress.
            var request = new NumuneBilgisiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true,
                NumuneUid = numune.Uid, AnalizLaboratuvarUid = numune.AnalizLaboratuvarUid, MevzuatUid = mevzuat.Uid, TabloUid = tablo.Uid,
                AlindigiNokta = "Deşarj noktası", NumuneStatusuId = NumuneStatusu.AnalizYapiliyor.Value,
                TabloyaBagliParametreler = new List<string> { parametre.Uid }
            };
            // The entry is added to the list the request itself provides. The on-site pH reading
            // has no limit unit, and N2 reads its value 7.2 back.
            request.YerindeBakilanParametreleri.Add(new NumuneYerindeBakilanParametreDto { ParametreUid = yerinde.Uid, MetotUid = metot.Uid, LimitBirimiId = LimitBirimi.Yok.Value, Deger = "7.2" });
            return service.AddNumuneAdim2(request);
        }

        [Test]
        public void N2_AddNumuneAdim2_RecordsDetailsParametersAndLimitValues()
        {
            var service = TestDatabase.Service<NumuneService>();
            var request = NumuneRequest(Personel());
            var numune = service.AddNumuneAdim1(request).Item;

            // Step 2 runs on the sample just returned by step 1. The out values give the rows to
            // look for afterwards.
            var adim2 = NumuneAdim2(service, numune, out var limit, out var yerinde);

            Assert.IsTrue(adim2.Status.IsSuccess, adim2.Status.InnerDescription);
            var kabul = service.GetNumune(request).Item;
            Assert.AreEqual(NumuneStatusu.AnalizYapiliyor.Value, kabul.NumuneStatusuId);
            // After step 2 the stored number has two digits, -T-, then five digits, as in
            // 22-T-00001.
            StringAssert.IsMatch(@"^\d\d-T-\d{5}$", kabul.NumuneNumarasi);
            Assert.AreEqual("Deşarj noktası", ((NumuneBilgisiDto)service.GetNumuneAdim2Detay(new NumuneBilgisiRequest { Uid = numune.Uid, Guncelleyen = 1 }).Item).AlindigiNokta);
            // Only the table parameter is returned as a document parameter. The on-site pH reading
            // is not among them, which is why Single succeeds.
            Assert.AreEqual(limit.ParametreUid, service.GetNumuneBelgeParametreleri(new NumuneBelgeParametresiRequest { Uid = numune.Uid, Guncelleyen = 1 }).Items.Single().ParametreUid);
            var analizler = new AnalizLaboratuvarBelgeParametresiRepository(TestDatabase.Context).SelectAll(x => x.AnalizLaboratuvarUid == numune.AnalizLaboratuvarUid).ToList();
            var tablodan = analizler.Single(x => x.ParametreUid == limit.ParametreUid);
            // The limit values shift by one field: Bilgi1 160 is expected in Bilgi2, and Bilgi2
            // 100 in Bilgi3. The default method is copied unchanged.
            Assert.AreEqual(new[] { "160", "100", "SM 5220 B" }, new[] { tablodan.Bilgi2, tablodan.Bilgi3, tablodan.LaboratuvarVarsayilanMetodu });
            // The on-site reading gets its own analysis row, which carries the measured value.
            Assert.AreEqual("7.2", analizler.Single(x => x.ParametreUid == yerinde.Uid).Deger);

            // Here Uid is the sample's Uid, used to list its on-site parameters. The delete below
            // sends the parameter row's own Uid instead.
            var yerindeRequest = new NumuneYerindeBakilanParametreRequest { Uid = numune.Uid, Guncelleyen = 1 };
            var olculen = service.GetNumuneYerindeBakilanParametreler(yerindeRequest).Items.Single();
            Assert.AreEqual("7.2", olculen.Deger);
            Assert.IsTrue(service.DeleteYerindeBakilanParametreler(new NumuneYerindeBakilanParametreRequest { Uid = olculen.Uid, Guncelleyen = 1 }).Status.IsSuccess);
            // After its only on-site parameter is deleted, the sample's list comes back empty, not
            // null.
            Assert.IsEmpty(service.GetNumuneYerindeBakilanParametreler(yerindeRequest).Items);
        }

        [Test]
        public void N3_GetNumuneler_FiltersByStatusKindAndNumber()
        {
            var service = TestDatabase.Service<NumuneService>();
            var request = NumuneRequest(Personel());
            // Building the number from the sample's Uid makes it unique, so the search below can
            // match only this sample.
            request.NumuneNumarasi = "N3-" + request.Uid;
            service.AddNumuneAdim1(request);

            // Besides the argument 1, the call passes today as both date bounds in short date
            // form, then the upper-cased Uid as search text, then status and kind. A hit relies on
            // the helper's request having the Toprak kind. .Result blocks on the returned task.
            var bulunan = service.GetNumuneler(new NumuneRequest { Guncelleyen = 1 }, 1, DateTime.Today.ToShortDateString(), DateTime.Today.ToShortDateString(), request.Uid.ToUpper(), NumuneStatusu.NumuneKaydi.Value, NumuneCinsi.Toprak.Value).Result;

            Assert.AreEqual(1, bulunan.TotalCount);
            Assert.AreEqual(request.Uid, bulunan.Items.Single().Uid);
            // The same search text with the reported status, null dates and kind 0 must find
            // nothing, because this sample is still only registered.
            Assert.AreEqual(0, service.GetNumuneler(new NumuneRequest { Guncelleyen = 1 }, 1, null, null, request.Uid, NumuneStatusu.Raporlandı.Value, 0).Result.TotalCount);
        }
    }
}
