/*
 * Builds BasvuruUnvanDegisikligiRequest test data, checks a BasvuruResponse against it with NUnit
 * asserts, and rewrites the same request in place for update cases. A test can get a request from
 * GetBasvuruUnvanDegisikligiRequest, send it, and compare the result with
 * AssertBasvuruUnvanDegisikligiDto. It can then mutate that object with
 * UpdateBasvuruUnvanDegisikligiRequest and assert again. The class keeps no state, and each call
 * draws new Guids, so separately built requests get distinct Uids.
 */
using System;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class BasvuruUnvanDegisikligiHelper
    {
        /// <summary>
        /// Every scalar field gets a fixed value so the assert can compare it exactly, and Uid is a
        /// fresh Guid without dashes. StatuId starts as Taslak, and the update helper below moves
        /// it to BelgeHazirlaniyor.
        /// </summary>
        public static BasvuruUnvanDegisikligiRequest GetBasvuruUnvanDegisikligiRequest(string dosyaSorumlusuUid = "", string isyeriAcmaveCalismaRuhsati = "", string laboratuvarUid = "", string laboratuvarPersoneliUid = "", string ticaretSicilGazetesiUid = "")
        {
            var request = new BasvuruUnvanDegisikligiRequest()
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aciklama = "Test açıklama",
                Aktif = true,
                BasvuruNumarasi = "123",
                BelgeNumarasi = "456",
                BasvuruTarihi = DateTime.Today,
                DosyaSorumlusuUid = dosyaSorumlusuUid,
                IsyeriAcmaVeCalismaRuhsatiUid = isyeriAcmaveCalismaRuhsati,
                LaboratuvarUid = laboratuvarUid,
                LaboratuvarPersoneliUid = laboratuvarPersoneliUid,
                TicaretSicilGazetesiUid = ticaretSicilGazetesiUid,
                StatuId = BasvuruStatusu.Taslak.Value,
                Unvan = "Ünvan",
            };

            // Each of the five related uids keeps the caller's value unless IsNotUid rejects it,
            // in which case a new dashless Guid replaces it. A caller can therefore pass the uid
            // of an entity it created earlier and still get a value for every link it omits or
            // gets wrong.
            if (dosyaSorumlusuUid.IsNotUid())
            {
                request.DosyaSorumlusuUid = Guid.NewGuid().ToNoDashString();
            }

            if (isyeriAcmaveCalismaRuhsati.IsNotUid())
            {
                request.IsyeriAcmaVeCalismaRuhsatiUid = Guid.NewGuid().ToNoDashString();
            }

            if (laboratuvarUid.IsNotUid())
            {
                request.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            }

            if (laboratuvarPersoneliUid.IsNotUid())
            {
                request.LaboratuvarPersoneliUid = Guid.NewGuid().ToNoDashString();
            }

            if (ticaretSicilGazetesiUid.IsNotUid())
            {
                request.TicaretSicilGazetesiUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Returns the general BasvuruRequest type, not the specific request built above, with only
        /// Guncelleyen set to 1 and no other fields filled.
        /// </summary>
        public static BasvuruRequest GetBasvuruUnvanDegisiklikleriRequest()
        {
            var request = new BasvuruRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        public static void AssertBasvuruUnvanDegisikligiDto(BasvuruResponse response, BasvuruUnvanDegisikligiRequest request, bool isAssertRelatedEntities = true)
        {
            // IsNotNull runs first so a missing Item fails as an assertion rather than as a
            // NullReferenceException on the property reads that follow.
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<BasvuruDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            // BasvuruTarihi is compared as an exact DateTime. After the update it holds
            // DateTime.Now with a time of day, so the stored value must keep that precision for
            // this check to pass.
            Assert.AreEqual(request.BasvuruTarihi, response.Item.BasvuruTarihi);
            Assert.AreEqual(request.BelgeNumarasi, response.Item.BelgeNumarasi);
            Assert.AreEqual(request.BasvuruNumarasi, response.Item.BasvuruNumarasi);
            Assert.AreEqual(request.Unvan, response.Item.Unvan);
            Assert.AreEqual(request.StatuId, response.Item.StatuId);

            // Passing false checks only the scalar fields above and leaves the five related uids
            // uncompared.
            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.DosyaSorumlusuUid, response.Item.DosyaSorumlusuUid);
                Assert.AreEqual(request.IsyeriAcmaVeCalismaRuhsatiUid, response.Item.IsyeriAcmaVeCalismaRuhsatiUid);
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
                Assert.AreEqual(request.LaboratuvarPersoneliUid, response.Item.LaboratuvarPersoneliUid);
                Assert.AreEqual(request.TicaretSicilGazetesiUid, response.Item.TicaretSicilGazetesiUid);
            }
        }

        /// <summary>
        /// Overwrites the scalar fields in place, including a new Uid and Guncelleyen 2, and leaves
        /// the five related uids untouched. A later assert with related entities therefore still
        /// compares the original links.
        /// </summary>
        public static void UpdateBasvuruUnvanDegisikligiRequest(BasvuruUnvanDegisikligiRequest request)
        {
            request.Uid = Guid.NewGuid().ToNoDashString();
            request.Guncelleyen = 2;
            request.Aciklama = "Test açıklama update";
            request.Aktif = false;
            request.BasvuruNumarasi = "123456";
            request.BelgeNumarasi = "456789";
            request.BasvuruTarihi = DateTime.Now;
            request.StatuId = BasvuruStatusu.BelgeHazirlaniyor.Value;
            request.Unvan = "Ünvan update";
        }
    }
}
