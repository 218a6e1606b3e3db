/*
 * Builds and checks test data for BasvuruBelgeYenilemeRequest. GetBasvuruBelgeYenilemeRequest
 * creates a request with fixed values and five link uids. UpdateBasvuruBelgeYenilemeRequest
 * rewrites its own scalar fields in place, and AssertBasvuruBelgeYenilemetDto checks a
 * BasvuruResponse against the request's current state. This request has no address or contact
 * fields, but the assert compares StatuId and MevcutHaliMi, so those must survive the round trip.
 */
using System;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using NUnit.Framework;
using Syvaza.Core.Models;

namespace Syvaza.Test.Helpers
{
    public static class BasvuruBelgeYenilemeHelper
    {
        /// <summary>
        /// Each of the five link arguments is stored first. Any one that StringHelper.IsNotUid
        /// flags is then swapped for a fresh Guid string, so every link ends up holding a value.
        /// </summary>
        public static BasvuruBelgeYenilemeRequest GetBasvuruBelgeYenilemeRequest(string bankaDekontuUid = "", string dosyaSorumlusuUid = "", string faturaBilgiFormuUid = "", string laboratuvarUid = "", string laboratuvarPersoneliUid = "")
        {
            BasvuruBelgeYenilemeRequest request = new BasvuruBelgeYenilemeRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aciklama = "Test açıklama",
                Aktif = true,
                BasvuruNumarasi = "123",
                BelgeNumarasi = "456",
                BasvuruTarihi = DateTime.Today,
                BankaDekontuUid = bankaDekontuUid,
                DosyaSorumlusuUid = dosyaSorumlusuUid,
                FaturaBilgiFormuUid = faturaBilgiFormuUid,
                LaboratuvarUid = laboratuvarUid,
                LaboratuvarPersoneliUid = laboratuvarPersoneliUid,
                StatuId = BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.Value,
                MevcutHaliMi = true
            };

            // The checks run independently, so a caller can supply a real uid for one link and
            // leave the others to be generated.
            if (StringHelper.IsNotUid(bankaDekontuUid)) request.BankaDekontuUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(dosyaSorumlusuUid)) request.DosyaSorumlusuUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(faturaBilgiFormuUid)) request.FaturaBilgiFormuUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(laboratuvarUid)) request.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(laboratuvarPersoneliUid)) request.LaboratuvarPersoneliUid = StringHelper.ToNoDashString(Guid.NewGuid());

            return request;
        }

        /// <summary>
        /// Only Guncelleyen = 1 is set; every other BasvuruRequest property keeps its default.
        /// </summary>
        public static BasvuruRequest GetBasvuruBelgeYenilemeleriRequest()
        {
            BasvuruRequest request = new BasvuruRequest
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// Guncelleyen is not compared. With isAssertRelatedEntities false, only the five link uids
        /// are skipped, while StatuId and MevcutHaliMi are still compared.
        /// </summary>
        public static void AssertBasvuruBelgeYenilemetDto(BasvuruResponse response, BasvuruBelgeYenilemeRequest request, bool isAssertRelatedEntities = true)
        {
            // Asserting non-null first turns a missing item into an assertion failure rather than
            // a NullReferenceException below.
            Assert.IsNotNull(response.Item);

            Assert.IsInstanceOf<BasvuruDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);

            // Exact tick comparison. This passes after Update only if the DateTime.Now value is
            // stored and returned without losing its time part.
            Assert.AreEqual(request.BasvuruTarihi, response.Item.BasvuruTarihi);
            Assert.AreEqual(request.BelgeNumarasi, response.Item.BelgeNumarasi);
            Assert.AreEqual(request.BasvuruNumarasi, response.Item.BasvuruNumarasi);


            // For example, after Update this expects IptalEdildi, and before it
            // BasvuruSorumlusuAtamasiBekliyor.
            Assert.AreEqual(request.StatuId, response.Item.StatuId);
            Assert.AreEqual(request.MevcutHaliMi, response.Item.MevcutHaliMi);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.BankaDekontuUid, response.Item.BankaDekontuUid);
                Assert.AreEqual(request.DosyaSorumlusuUid, response.Item.DosyaSorumlusuUid);
                Assert.AreEqual(request.FaturaBilgiFormuUid, response.Item.FaturaBilgiFormuUid);
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
                Assert.AreEqual(request.LaboratuvarPersoneliUid, response.Item.LaboratuvarPersoneliUid);
            }
        }

        /// <summary>
        /// Changes the object in place and gives it a new Uid, so the following assert expects the
        /// response to carry that new Uid. The link uids keep their earlier values.
        /// </summary>
        public static void UpdateBasvuruBelgeYenilemeRequest(BasvuruBelgeYenilemeRequest request)
        {
            request.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
            request.Guncelleyen = 2;
            request.Aciklama = "Test açıklama update";
            request.Aktif = false;
            request.BasvuruNumarasi = "123456";
            request.BelgeNumarasi = "456789";
            request.BasvuruTarihi = DateTime.Now;

            // Both the new status and MevcutHaliMi = false are compared by the assert method, so
            // the response must reflect both changes.
            request.StatuId = BasvuruStatusu.IptalEdildi.Value;
            request.MevcutHaliMi = false;
        }
    }
}
