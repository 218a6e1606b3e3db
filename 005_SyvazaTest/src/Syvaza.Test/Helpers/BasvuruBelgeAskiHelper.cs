/*
 * Builds BasvuruBelgeAskiRequest test data, checks a BasvuruResponse against it with NUnit, and
 * changes it in place for update scenarios. The request object is the state the methods share:
 * AssertBasvuruBelgeAskiDto compares the response with whatever values the request holds when it
 * is called, so after UpdateBasvuruBelgeAskiRequest the expected values are the updated ones.
 */
using System;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Models.Request;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class BasvuruBelgeAskiHelper
    {
        /// <summary>
        /// Each call gets a new Uid from Guid.NewGuid in dashless form, so two calls produce
        /// distinct Uids. The four related-entity uids start from the arguments; any argument for
        /// which IsNotUid holds is replaced by its own new dashless Guid, so each such field gets
        /// an independent random value.
        /// </summary>
        public static BasvuruBelgeAskiRequest GetBasvuruBelgeAskiRequest(string denetimNumarasiUid = "",
                                                                         string dosyaSorumlusuUid = "",
                                                                         string laboratuvarUid = "",
                                                                         string laboratuvarPersoneliUid= "")
        {
            var request = new BasvuruBelgeAskiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aciklama = "Test açıklama",
                Aktif = true,
                BasvuruNumarasi = "123456",
                BelgeNumarasi = "789654",
                BasvuruTarihi = DateTime.Today,
                IslemBaslangicTarihi = DateTime.Today,
                IslemBitisTarihi = DateTime.Today,
                BelgeAskiNedeniId = BelgeAskiNedeni.LabAkreditasyon.Value,
                StatuId = BasvuruStatusu.Onaylandi.Value,
                DenetimNumarasiUid = denetimNumarasiUid,
                DosyaSorumlusuUid = dosyaSorumlusuUid,
                LaboratuvarUid = laboratuvarUid,
                LaboratuvarPersoneliUid = laboratuvarPersoneliUid,
                SuresizMi = true
            };
            // These checks run after the initializer, so a field keeps the raw argument unless
            // IsNotUid holds for it.
            if (denetimNumarasiUid.IsNotUid())
            {
                request.DenetimNumarasiUid = Guid.NewGuid().ToNoDashString();
            }
            if (dosyaSorumlusuUid.IsNotUid())
            {
                request.DosyaSorumlusuUid = Guid.NewGuid().ToNoDashString();
            }
            if (laboratuvarUid.IsNotUid())
            {
                request.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            }
            if (laboratuvarPersoneliUid.IsNotUid())
            {
                request.LaboratuvarPersoneliUid= Guid.NewGuid().ToNoDashString();
            }
            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set, to 1; every other property keeps its default.
        /// </summary>
        public static BasvuruRequest GetBasvuruBelgeAskilarRequest()
        {
            return new BasvuruRequest { Guncelleyen = 1 };
        }

        /// <summary>
        /// Request values are passed as expected and response.Item values as actual. NUnit throws
        /// on the first failing assertion, so the null check stops the method before any property
        /// of a null Item is read. With isAssertRelatedEntities false, the four related-uid
        /// comparisons are skipped.
        /// </summary>
        public static void AssertBasvuruBelgeAskiDto(BasvuruResponse response, BasvuruBelgeAskiRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<BasvuruDto>(response.Item);

            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.BasvuruNumarasi, response.Item.BasvuruNumarasi);
            Assert.AreEqual(request.BelgeNumarasi, response.Item.BelgeNumarasi);
            Assert.AreEqual(request.BasvuruTarihi, response.Item.BasvuruTarihi);
            Assert.AreEqual(request.IslemBaslangicTarihi, response.Item.IslemBaslangicTarihi);
            Assert.AreEqual(request.IslemBitisTarihi, response.Item.IslemBitisTarihi);
            Assert.AreEqual(request.BelgeAskiNedeniId, response.Item.BelgeAskiNedeniId);
            Assert.AreEqual(request.StatuId, response.Item.StatuId);
            Assert.AreEqual(request.SuresizMi, response.Item.SuresizMi);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.DenetimNumarasiUid, response.Item.DenetimNumarasiUid);
                Assert.AreEqual(request.DosyaSorumlusuUid, response.Item.DosyaSorumlusuUid);
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
                Assert.AreEqual(request.LaboratuvarPersoneliUid, response.Item.LaboratuvarPersoneliUid);
            }
        }

        /// <summary>
        /// Mutates the given object and returns nothing, so the caller's reference now holds the
        /// update values. Uid gets a new random value. The dates use DateTime.Now and carry the
        /// current time of day, where the factory used DateTime.Today at midnight. StatuId moves
        /// from Onaylandi to BelgeHazirlaniyor, and the four related uids are left as they were.
        /// </summary>
        public static void UpdateBasvuruBelgeAskiRequest(BasvuruBelgeAskiRequest request)
        {
            request.Uid = Guid.NewGuid().ToNoDashString();
            request.Guncelleyen = 2;
            request.Aciklama = "Test açıklama update";
            request.Aktif = false;
            request.BasvuruNumarasi = "00123456";
            request.BelgeNumarasi = "00789654";
            request.BasvuruTarihi = DateTime.Now;
            request.IslemBaslangicTarihi = DateTime.Now;
            request.IslemBitisTarihi = DateTime.Now;
            request.BelgeAskiNedeniId = BelgeAskiNedeni.LabAkreditasyon.Value;
            request.StatuId = BasvuruStatusu.BelgeHazirlaniyor.Value;
            request.SuresizMi = false;
        }
    }
}
