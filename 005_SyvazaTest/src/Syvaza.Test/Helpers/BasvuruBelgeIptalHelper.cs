/*
 * Supplies BasvuruBelgeIptalRequest fixtures for NUnit tests: a factory that fills a new request,
 * an assertion that compares a BasvuruResponse with it, and an in-place mutator for update cases.
 * The request instance is the shared state, so assertions made after
 * UpdateBasvuruBelgeIptalRequest expect the mutated values.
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
    public static class BasvuruBelgeIptalHelper
    {
        /// <summary>
        /// Fills fixed sample values, with BelgeIptalNedeni.Yeterlik as the reason,
        /// BelgeHazirlaniyor as the status and a new dashless Guid as Uid. Each related-entity
        /// argument is kept unless IsNotUid holds for it; in that case that field alone gets its
        /// own new dashless Guid.
        /// </summary>
        public static BasvuruBelgeIptalRequest GetBasvuruBelgeIptalRequest(string denetimNumarasiUid = "",
                                                                           string dosyaSorumlusuUid = "",
                                                                           string laboratuvarUid = "",
                                                                           string laboratuvarPersoneliUid = "")
        {
            var request = new BasvuruBelgeIptalRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aciklama = "Test açıklama",
                Aktif = true,
                BasvuruNumarasi = "123",
                BelgeNumarasi = "456",
                BasvuruTarihi = DateTime.Today,
                DenetimNumarasiUid = denetimNumarasiUid,
                DosyaSorumlusuUid = dosyaSorumlusuUid,
                LaboratuvarUid = laboratuvarUid,
                LaboratuvarPersoneliUid = laboratuvarPersoneliUid,
                BelgeIptalNedeniId = BelgeIptalNedeni.Yeterlik.Value,
                StatuId = BasvuruStatusu.BelgeHazirlaniyor.Value
            };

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
                request.LaboratuvarPersoneliUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set, to 1, which matches the minimal BasvuruRequest the other helper
        /// classes return.
        /// </summary>
        public static BasvuruRequest GetBasvuruBelgeIptalleriRequest()
        {
            return new BasvuruRequest { Guncelleyen = 1 };
        }

        /// <summary>
        /// Expected values come from the request and actual values from response.Item. When
        /// isAssertRelatedEntities is false, the four related uid fields are not compared. Every
        /// other comparison runs as long as the earlier ones pass, because NUnit throws on the
        /// first failure.
        /// </summary>
        public static void AssertBasvuruBelgeIptalDto(BasvuruResponse response, BasvuruBelgeIptalRequest request,bool isAssertRelatedEntities=true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<BasvuruDto>(response.Item);

            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.BasvuruTarihi, response.Item.BasvuruTarihi);
            Assert.AreEqual(request.BelgeNumarasi, response.Item.BelgeNumarasi);
            Assert.AreEqual(request.BasvuruNumarasi, response.Item.BasvuruNumarasi);
            Assert.AreEqual(request.BelgeIptalNedeniId, response.Item.BelgeIptalNedeniId);
            Assert.AreEqual(request.StatuId, response.Item.StatuId);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.DenetimNumarasiUid, response.Item.DenetimNumarasiUid);
                Assert.AreEqual(request.DosyaSorumlusuUid, response.Item.DosyaSorumlusuUid);
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
                Assert.AreEqual(request.LaboratuvarPersoneliUid, response.Item.LaboratuvarPersoneliUid);
            }
        }

        /// <summary>
        /// Overwrites the request in place. It sets a new Uid, Guncelleyen 2, different sample
        /// numbers, and BasvuruTarihi from DateTime.Now including the time of day. The reason
        /// becomes KapsamGenisletmeDaraltma and the status becomes BasvuruSorumlusuAtamasiBekliyor.
        /// The related uids are not touched, so they keep the values the factory chose.
        /// </summary>
        public static void UpdateBasvuruBelgeIptalRequest(BasvuruBelgeIptalRequest request)
        {
            request.Uid = Guid.NewGuid().ToNoDashString();
            request.Guncelleyen = 2;
            request.Aciklama = "Test açıklama update";
            request.Aktif = false;
            request.BasvuruNumarasi = "123789";
            request.BelgeNumarasi = "456123";
            request.BasvuruTarihi = DateTime.Now;
            request.BelgeIptalNedeniId = BelgeIptalNedeni.KapsamGenisletmeDaraltma.Value;
            request.StatuId = BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.Value;
        }
    }
}
