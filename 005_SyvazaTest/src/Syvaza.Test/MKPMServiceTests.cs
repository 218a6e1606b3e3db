/*
 * Integration tests that drive MKPMService against the database TestDatabase builds once per run,
 * so rows from one test stay visible to the next. Each test therefore makes its names unique with
 * the request's Uid or a random prefix. The M1 tests cover the legislation, scope, parameter and
 * method lists: add, read back, update, list, filter and delete, the Varmi duplicate-name checks,
 * and the statuses given for invalid or unknown requests. AddMkpm adds one of each and links them
 * in an MKPM row, which the M2 and M3 tests read through pick lists, paged lists, the application
 * options and the Excel export.
 */
using System;
using System.Linq;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Test.Helpers;

namespace Syvaza.Test
{
    [TestFixture]
    public class MKPMServiceTests
    {
        [Test]
        public void M1_AddMevzuat_ThenReadItBack()
        {
            var service = TestDatabase.Service<MKPMService>();
            var request = MevzuatHelper.GetMevzuatRequest();

            var added = service.AddMevzuat(request);

            Assert.IsTrue(added.Status.IsSuccess);
            // Asked with the same request, the service returns the saved row, and the helper
            // compares its fields with the request's.
            MevzuatHelper.AssertMevzuatDto(service.GetMevzuat(request), request);
        }

        [Test]
        public void M1_KapsamParametreMetot_AddUpdateListDelete()
        {
            var service = TestDatabase.Service<MKPMService>();
            var kapsam = KapsamHelper.GetKapsamRequest();
            // The Uid in the name keeps the list and filter checks below from matching rows left
            // by other tests.
            kapsam.Ad = "Kapsam " + kapsam.Uid;
            var metot = MetotHelper.GetMetotRequest();
            var parametre = ParametreHelper.GetParametreRequest();
            parametre.Ad = "Parametre " + parametre.Uid;
            parametre.LaboratuvarVarsayilanMetoduUid = metot.Uid;

            Assert.IsTrue(service.AddKapsam(kapsam).Status.IsSuccess);
            Assert.IsTrue(service.AddMetot(metot).Status.IsSuccess);
            Assert.IsTrue(service.AddParametre(parametre).Status.IsSuccess);
            KapsamHelper.AssertKapsamDto(service.GetKapsam(kapsam), kapsam);
            MetotHelper.AssertMetotDto(service.GetMetot(metot), metot);
            var okunan = service.GetParametre(parametre);
            ParametreHelper.AssertParametreDto(okunan, parametre);
            // The parameter stores the method's Uid as its laboratory default, but the read-back
            // row holds the method's name in that field.
            Assert.AreEqual(metot.Ad, okunan.Item.LaboratuvarVarsayilanMetodu);

            // The update helpers change the requests in place, so each ForUpdate check compares
            // the returned row with the changed request.
            MetotHelper.UpdateMetotRequest(metot);
            ParametreHelper.UpdateParametreRequest(parametre);
            kapsam.Aciklama = "Kapsam güncel";
            MetotHelper.AssertMetotDtoForUpdate(service.UpdateMetot(metot), metot);
            ParametreHelper.AssertParametreDtoForUpdate(service.UpdateParametre(parametre), parametre);
            KapsamHelper.AssertKapsamDtoForUpdate(service.UpdateKapsam(kapsam), kapsam);

            Assert.IsTrue(service.GetKapsamlar(KapsamHelper.GetKapsamlarRequest()).Items.Any(x => x.Uid == kapsam.Uid));
            Assert.IsTrue(service.GetParametreler(ParametreHelper.GetParametrelerRequest()).Items.Any(x => x.Uid == parametre.Uid));
            Assert.IsTrue(service.GetMetotlar(MetotHelper.GetMetotlarRequest()).Items.Any(x => x.Uid == metot.Uid));
            // Asked by Uid, GetMetotNumarasi returns exactly one item, and that item carries the
            // method's name as it stands after the update.
            Assert.IsTrue(service.GetMetotNumarasi(new MetotRequest { Uid = metot.Uid, Guncelleyen = 1 }).Items.Single().Ad == metot.Ad);
            Assert.IsTrue(service.GetMevzuatlar(MevzuatHelper.GetMevzuatlarRequest()).Status.IsSuccess);

            // The filter calls return a task that .Result waits on. Each asks for page 1 with
            // search text that the row's stored text must contain (for the method, its text after
            // the update), or the row is not on the page.
            var parametreSayfasi = service.GetParametrelerFiltre(ParametreHelper.GetParametrelerRequest(), 1, "test parametresi").Result;
            Assert.IsTrue(parametreSayfasi.Items.Any(x => x.Uid == parametre.Uid));
            var metotSayfasi = service.GetMetotlarFiltre(MetotHelper.GetMetotlarRequest(), 1, "açıklaması update").Result;
            Assert.IsTrue(metotSayfasi.Items.Any(x => x.Uid == metot.Uid));

            // The parameter is deleted before the method it names as default; after the deletes,
            // each read answers NotFound instead of returning the row.
            Assert.IsTrue(service.DeleteKapsam(kapsam).Status.IsSuccess);
            Assert.IsTrue(service.DeleteParametre(parametre).Status.IsSuccess);
            Assert.IsTrue(service.DeleteMetot(metot).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetKapsam(kapsam).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetParametre(parametre).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetMetot(metot).Status);
        }

        [Test]
        public void M1_Varmi_FindsTheSameNameUnderAnotherUidOnly()
        {
            var service = TestDatabase.Service<MKPMService>();
            var mevzuat = MevzuatHelper.GetMevzuatRequest();
            mevzuat.Ad = "Mevzuat " + mevzuat.Uid;
            var kapsam = KapsamHelper.GetKapsamRequest();
            kapsam.Ad = "Kapsam " + kapsam.Uid;
            var parametre = ParametreHelper.GetParametreRequest();
            parametre.Ad = "Parametre " + parametre.Uid;
            var metot = MetotHelper.GetMetotRequest();
            metot.Ad = "Metot " + metot.Uid;
            service.AddMevzuat(mevzuat);
            service.AddKapsam(kapsam);
            service.AddParametre(parametre);
            service.AddMetot(metot);

            // Varmi leaves out the row with the request's own Uid, so a row checked against itself
            // finds no duplicate.
            Assert.AreEqual(0, service.MevzuatVarmi(mevzuat).Items.Count);
            Assert.AreEqual(0, service.KapsamVarmi(kapsam).Items.Count);
            Assert.AreEqual(0, service.ParametreVarmi(parametre).Items.Count);
            Assert.AreEqual(0, service.MetotVarmi(metot).Items.Count);

            // The chained assignment gives all four requests one new dashless Guid, so each stored
            // row now counts as another Uid with the same name and each check finds one.
            mevzuat.Uid = kapsam.Uid = parametre.Uid = metot.Uid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(1, service.MevzuatVarmi(mevzuat).Items.Count);
            Assert.AreEqual(1, service.KapsamVarmi(kapsam).Items.Count);
            Assert.AreEqual(1, service.ParametreVarmi(parametre).Items.Count);
            Assert.AreEqual(1, service.MetotVarmi(metot).Items.Count);
            // A different description clears the match, so the method check compares the
            // description as well as the name.
            metot.Aciklama = "Başka açıklama";
            Assert.AreEqual(0, service.MetotVarmi(metot).Items.Count);
        }

        [Test]
        public void M1_InvalidRequests_AreAnsweredNotThrown()
        {
            var service = TestDatabase.Service<MKPMService>();
            var mevzuat = MevzuatHelper.GetMevzuatRequest();
            // An empty name makes the add answer InvalidRequest rather than throw.
            mevzuat.Ad = "";
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddMevzuat(mevzuat).Status);
            // An empty Uid is refused for reads and deletes alike.
            mevzuat.Uid = "";
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.GetMevzuat(mevzuat).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.DeleteMevzuat(mevzuat).Status);
            var kapsam = KapsamHelper.GetKapsamRequest();
            // Guncelleyen 0 makes both the list request and the update request invalid, so these
            // calls need a non-zero updater.
            kapsam.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.GetKapsamlar(kapsam).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.UpdateKapsam(kapsam).Status);
            // Well-formed requests for rows that were never added give NotFound, not
            // InvalidRequest.
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateMevzuat(MevzuatHelper.GetMevzuatRequest()).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateParametre(ParametreHelper.GetParametreRequest()).Status);
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateMetot(MetotHelper.GetMetotRequest()).Status);
        }

        // One legislation / scope / parameter / method set and its MKPM row.
        private static MKPMRequest AddMkpm(MKPMService service, string ad)
        {
            var mevzuat = MevzuatHelper.GetMevzuatRequest();
            var kapsam = KapsamHelper.GetKapsamRequest();
            var parametre = ParametreHelper.GetParametreRequest();
            var metot = MetotHelper.GetMetotRequest();
            mevzuat.Ad = ad + " Mevzuat";
            kapsam.Ad = ad + " Kapsam";
            parametre.Ad = ad + " Parametre";
            metot.Ad = ad + " Metot";
            // The part adds are not checked here; only the MKPM add is asserted, and its request
            // links the four new Uids as an active row updated by user 1.
            service.AddMevzuat(mevzuat);
            service.AddKapsam(kapsam);
            service.AddParametre(parametre);
            service.AddMetot(metot);
            var request = new MKPMRequest { Guncelleyen = 1, Aktif = true, MevzuatUid = mevzuat.Uid, KapsamUid = kapsam.Uid, ParametreUid = parametre.Uid, MetotUid = metot.Uid };
            var added = service.AddMKPM(request);
            Assert.IsTrue(added.Status.IsSuccess);
            // The Uid the service gives the MKPM is copied into the request so the tests can read,
            // update and filter by it.
            request.Uid = added.Item.Uid;
            return request;
        }

        [Test]
        public void M2_AddMkpm_PickListsAndPagedKeyValues()
        {
            var service = TestDatabase.Service<MKPMService>();
            // Eight hex digits of a new Guid make a prefix that this test's four names share with
            // no other rows, and the single-row checks below rely on that.
            var ad = "M2-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var mkpm = AddMkpm(service, ad);

            // The read row carries the names of its legislation and method rather than their Uids.
            var okunan = service.GetMKPM(mkpm).Item;
            Assert.AreEqual(ad + " Mevzuat", okunan.Mevzuat);
            Assert.AreEqual(ad + " Metot", okunan.Metot);
            Assert.AreEqual(1, service.MKPMVarmi(mkpm).Items.Count);
            Assert.IsTrue(service.GetMkpmler(mkpm).Items.Any(x => x.Uid == mkpm.Uid));

            // The pick lists cascade: scopes are asked for by the legislation Uid, parameters by
            // the scope Uid and methods by the parameter Uid, each passed in the Uid field. Each
            // gives only this row's part because the parts are new.
            Assert.AreEqual(mkpm.KapsamUid, service.GetMKPMKapsamlar(new KapsamRequest { Uid = mkpm.MevzuatUid, Guncelleyen = 1 }).Items.Single().Uid);
            Assert.AreEqual(mkpm.ParametreUid, service.GetMKPMParametreler(new ParametreRequest { Uid = mkpm.KapsamUid, Guncelleyen = 1 }).Items.Single().Uid);
            Assert.AreEqual(mkpm.MetotUid, service.GetMKPMMetotlar(new MetotRequest { Uid = mkpm.ParametreUid, Guncelleyen = 1 }).Items.Single().Uid);
            Assert.AreEqual(ad + " Kapsam", service.GetAnalizKapsam(new MKPMRequest { Uid = mkpm.MevzuatUid, Guncelleyen = 1 }).Single().Value);

            // Page 1, the lower-cased prefix and the legislation filter find exactly this row,
            // although the stored names keep their capitals, so the search ignores case.
            var sayfa = service.GetMkpmListesi(new MKPMRequest { Guncelleyen = 1 }, 1, ad.ToLower(), mkpm.MevzuatUid, null, null, null).Result;
            Assert.AreEqual(1, sayfa.TotalCount);
            Assert.AreEqual(mkpm.Uid, sayfa.Items.Single().Uid);

            // The lower-case query matches part of the option label, so matching ignores case. The
            // label joins the four names and a further text with dashes and is keyed by the MKPM
            // Uid.
            var secenekler = service.GetMkpmlerForBasvuru(new MKPMRequest { Guncelleyen = 1, Query = ad + " kapsam - " + ad + " parametre", PageSize = 10 });
            Assert.AreEqual(1, secenekler.TotalCount);
            Assert.AreEqual(mkpm.Uid, secenekler.Items.Single().Key);
            Assert.AreEqual(ad + " Mevzuat - " + ad + " Kapsam - " + ad + " Parametre - " + ad + " Metot - Metot Açıklaması", secenekler.Items.Single().Value);
        }

        [Test]
        public void M2_UpdateMkpm_PassiveRowsLeaveTheApplicationPickList()
        {
            var service = TestDatabase.Service<MKPMService>();
            var ad = "M2P-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var mkpm = AddMkpm(service, ad);

            // Setting the row passive drops it from the application options even though the query
            // still matches its prefix. The update saves OnIslemli and returns it.
            mkpm.Aktif = false;
            mkpm.OnIslemli = true;
            var guncel = service.UpdateMKPM(mkpm);

            Assert.IsTrue(guncel.Item.OnIslemli);
            Assert.AreEqual(0, service.GetMkpmlerForBasvuru(new MKPMRequest { Guncelleyen = 1, Query = ad, PageSize = 10 }).TotalCount);
            // Updating an MKPM Uid that was never added answers NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateMKPM(new MKPMRequest { Guncelleyen = 1, Uid = Guid.NewGuid().ToNoDashString() }).Status);
        }

        [Test]
        public void M2_AddMkpm_UnknownPartIsNotFound()
        {
            var service = TestDatabase.Service<MKPMService>();
            var mevzuat = MevzuatHelper.GetMevzuatRequest();
            service.AddMevzuat(mevzuat);

            // The legislation exists but the scope Uid does not, so the add answers NotFound and
            // its inner description starts with the missing part's name. An empty request is
            // reported as invalid instead.
            var response = service.AddMKPM(new MKPMRequest { Guncelleyen = 1, MevzuatUid = mevzuat.Uid, KapsamUid = Guid.NewGuid().ToNoDashString() });

            Assert.AreEqual(ResponseStatus.NotFound, response.Status);
            StringAssert.StartsWith("Kapsam", response.Status.InnerDescription);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddMKPM(new MKPMRequest()).Status);
        }

        [Test]
        public void M3_MkpmListesiExcel_ExportsTheFilteredRows()
        {
            var service = TestDatabase.Service<MKPMService>();
            var ad = "M3-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var mkpm = AddMkpm(service, ad);
            // The second row's names also contain ad, so text alone matches both rows. The four
            // Uid filters narrow the first export to one row, and the upper-cased text with no
            // filters finds both, so the export search ignores case too.
            AddMkpm(service, ad + "b");

            var export = service.GetMkpmListesiExcel(new MKPMRequest { Guncelleyen = 1 }, ad.ToLower(), mkpm.MevzuatUid, mkpm.KapsamUid, mkpm.ParametreUid, mkpm.MetotUid);

            Assert.IsTrue(export.Status.IsSuccess);
            Assert.AreEqual(ad + " Parametre", export.Items.Single().Parametre);
            Assert.AreEqual(2, service.GetMkpmListesiExcel(new MKPMRequest { Guncelleyen = 1 }, ad.ToUpper(), null, null, null, null).Items.Count);
        }
    }
}
