/*
 * Builds and checks test data for BasvuruAdresDegisikligiRequest.
 * GetBasvuruAdresDegisikligiRequest fills a new request with fixed values, and
 * UpdateBasvuruAdresDegisikligiRequest overwrites most of them on that same object.
 * AssertBasvuruAdresDegisikligiDto compares a BasvuruResponse field by field with the request as
 * it stands when called. So the same assert matches the initial values before Update runs and the
 * changed values after it. Each Uid comes from Guid.NewGuid, so every call yields distinct
 * identifiers.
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
    public static class BasvuruAdresDegisikligiHelper
    {
        /// <summary>
        /// Each link uid argument is copied into the request first and then checked with
        /// StringHelper.IsNotUid. Any argument that check flags is replaced by a fresh Guid string,
        /// so every one of the three links ends up holding a value.
        /// </summary>
        public static BasvuruAdresDegisikligiRequest GetBasvuruAdresDegisikligiRequest(string dosyaSorumlusuUid = "", string laboratuvarUid = "", string laboratuvarPersoneliUid = "")
        {
            BasvuruAdresDegisikligiRequest request = new BasvuruAdresDegisikligiRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aciklama = "Test açıklama",
                Aktif = true,
                Ad = "Test Ad",
                Adres = "Üsküdar",
                Boylam = "21,54",
                Enlem = "23,14",
                Eposta = "test@test.com",
                Faks = "216",
                IlId = 5,
                IlceId = 3,
                PostaKodu = "34256",
                Telefon = "2163211212",
                WebAdresi = "www.test.com",
                BasvuruNumarasi = "123",
                BelgeNumarasi = "456",
                BasvuruTarihi = DateTime.Today,
                DosyaSorumlusuUid = dosyaSorumlusuUid,
                LaboratuvarUid = laboratuvarUid,
                LaboratuvarPersoneliUid = laboratuvarPersoneliUid,
                StatuId = BasvuruStatusu.BelgeHazirlaniyor.Value,
            };

            // These checks test the original arguments after the initializer has run. A flagged
            // argument is overwritten, while an accepted one stays exactly as the caller passed
            // it.
            if (StringHelper.IsNotUid(dosyaSorumlusuUid)) request.DosyaSorumlusuUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(laboratuvarUid)) request.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(laboratuvarPersoneliUid)) request.LaboratuvarPersoneliUid = StringHelper.ToNoDashString(Guid.NewGuid());

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen = 1 on a plain BasvuruRequest and leaves every other property at
        /// its default.
        /// </summary>
        public static BasvuruRequest GetBasvuruAdresDegisiklikleriRequest()
        {
            BasvuruRequest request = new BasvuruRequest
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// Fails through NUnit at the first mismatch. Ad, Guncelleyen and StatuId are never
        /// compared, so a response that differs in those still passes. When isAssertRelatedEntities
        /// is false, the three link uids are skipped as well.
        /// </summary>
        public static void AssertBasvuruAdresDegisikligiDto(BasvuruResponse response, BasvuruAdresDegisikligiRequest request, bool isAssertRelatedEntities = true)
        {
            // Checked first so that a missing item gives a clear assertion failure instead of a
            // NullReferenceException on the reads below.
            Assert.IsNotNull(response.Item);

            Assert.IsInstanceOf<BasvuruDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);

            Assert.AreEqual(request.Adres, response.Item.Adres);
            // AreEqual on DateTime compares exact ticks. After Update sets DateTime.Now, the
            // stored value must keep its time of day to the tick for this to pass.
            Assert.AreEqual(request.BasvuruTarihi, response.Item.BasvuruTarihi);
            Assert.AreEqual(request.BasvuruNumarasi, response.Item.BasvuruNumarasi);
            Assert.AreEqual(request.BelgeNumarasi, response.Item.BelgeNumarasi);
            // The coordinates are strings, so "21,54" must come back with identical text, not just
            // an equal number.
            Assert.AreEqual(request.Boylam, response.Item.Boylam);
            Assert.AreEqual(request.Enlem, response.Item.Enlem);
            Assert.AreEqual(request.Eposta, response.Item.Eposta);
            Assert.AreEqual(request.Faks, response.Item.Faks);
            Assert.AreEqual(request.IlId, response.Item.IlId);
            Assert.AreEqual(request.IlceId, response.Item.IlceId);
            Assert.AreEqual(request.PostaKodu, response.Item.PostaKodu);
            Assert.AreEqual(request.Telefon, response.Item.Telefon);
            Assert.AreEqual(request.WebAdresi, response.Item.WebAdresi);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.DosyaSorumlusuUid, response.Item.DosyaSorumlusuUid);
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
                Assert.AreEqual(request.LaboratuvarPersoneliUid, response.Item.LaboratuvarPersoneliUid);
            }
        }

        /// <summary>
        /// Mutates the given request in place instead of returning a copy, so the same object can
        /// be resent and then passed to the assert method. Uid gets a new Guid, so the response
        /// must echo the new one. The three link uids are left unchanged.
        /// </summary>
        public static void UpdateBasvuruAdresDegisikligiRequest(BasvuruAdresDegisikligiRequest request)
        {
            request.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
            request.Guncelleyen = 2;
            request.Aciklama = "Test açıklama update";
            request.Aktif = false;
            request.Ad = "Test Ad update";
            request.Adres = "Libadiye";
            request.Boylam = "21,4554";
            request.Enlem = "23,1434";
            request.Eposta = "test@test.com.tr";
            request.Faks = "2165656";
            request.IlId = 4;
            request.IlceId = 2;
            request.PostaKodu = "34256343";
            request.Telefon = "2163211223412";
            request.WebAdresi = "www.test.com.tr";
            request.BasvuruNumarasi = "123789";
            request.BelgeNumarasi = "456654";
            // Unlike the DateTime.Today set at creation, Now carries the current time of day.
            request.BasvuruTarihi = DateTime.Now;

            // Moves the status from BelgeHazirlaniyor to BelgeOnaySureci, even though the assert
            // method here never checks StatuId.
            request.StatuId = BasvuruStatusu.BelgeOnaySureci.Value;
        }
    }
}
