/*
 * Prepares BasvuruKapsamAski requests for tests and checks that the returned Basvuru DTO matches
 * them. GetBasvuruKapsamAskiRequest fills in dates, numbers and enumeration ids and accepts five
 * optional related uids. UpdateBasvuruKapsamAskiRequest then rewrites that same object for an
 * update step. The assert method works on BasvuruResponse and BasvuruDto, and its flag lets a test
 * skip the related uid checks.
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
    public static class BasvuruKapsamAskiHelper
    {
        public static BasvuruKapsamAskiRequest GetBasvuruKapsamAskiRequest(string denetimNumarasiUid = "",
            string dosyaSorumlusuUid = "", string laboratuvarUid = "", string laboratuvarPersoneliUid = "",
            string mevzuatUid = "")
        {
            // StatuId and KapsamAskiNedeniId take the Value of enumeration members. SuresizMi
            // starts as true and the update helper sets it to false. All three dates are
            // DateTime.Today.
            var basvuruKapsamAskiRequest = new BasvuruKapsamAskiRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aciklama = "Test açıklama",
                Aktif = true,

                BasvuruNumarasi = "123",
                BelgeNumarasi = "456",
                BasvuruTarihi = DateTime.Today,
                IslemBaslangicTarihi = DateTime.Today,
                IslemBitisTarihi = DateTime.Today,

                DenetimNumarasiUid = denetimNumarasiUid,
                DosyaSorumlusuUid = dosyaSorumlusuUid,
                LaboratuvarUid = laboratuvarUid,
                LaboratuvarPersoneliUid = laboratuvarPersoneliUid,
                MevzuatUid = mevzuatUid,

                StatuId = BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.Value,
                KapsamAskiNedeniId = KapsamAskiNedeni.Nedenx.Value,
                SuresizMi = true
            };

            // Each of the five related uid arguments is kept as passed unless
            // StringHelper.IsNotUid flags it. In that case a new dashless Guid string is assigned.
            if (StringHelper.IsNotUid(denetimNumarasiUid))
                basvuruKapsamAskiRequest.DenetimNumarasiUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(dosyaSorumlusuUid))
                basvuruKapsamAskiRequest.DosyaSorumlusuUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(laboratuvarUid))
                basvuruKapsamAskiRequest.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(laboratuvarPersoneliUid))
                basvuruKapsamAskiRequest.LaboratuvarPersoneliUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(mevzuatUid))
                basvuruKapsamAskiRequest.MevzuatUid = StringHelper.ToNoDashString(Guid.NewGuid());

            return basvuruKapsamAskiRequest;
        }

        /// <summary>
        /// Returns a plain BasvuruRequest, not a BasvuruKapsamAskiRequest, with only Guncelleyen
        /// set to 1.
        /// </summary>
        public static BasvuruRequest GetBasvuruKapsamAskilarRequest()
        {
            return new BasvuruRequest {Guncelleyen = 1};
        }

        /// <summary>
        /// isAssertRelatedEntities defaults to true; passing false limits the check to the
        /// request's own fields and ids. Uid is always compared, so after
        /// UpdateBasvuruKapsamAskiRequest the response must carry the newly generated Uid.
        /// </summary>
        public static void AssertBasvuruKapsamAskiDto(BasvuruResponse response, BasvuruKapsamAskiRequest request,
            bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<BasvuruDto>(response.Item);

            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);

            Assert.AreEqual(request.BasvuruTarihi, response.Item.BasvuruTarihi);
            Assert.AreEqual(request.IslemBaslangicTarihi, response.Item.IslemBaslangicTarihi);
            Assert.AreEqual(request.IslemBitisTarihi, response.Item.IslemBitisTarihi);
            Assert.AreEqual(request.BelgeNumarasi, response.Item.BelgeNumarasi);
            Assert.AreEqual(request.BasvuruNumarasi, response.Item.BasvuruNumarasi);

            Assert.AreEqual(request.StatuId, response.Item.StatuId);
            Assert.AreEqual(request.KapsamAskiNedeniId, response.Item.KapsamAskiNedeniId);
            Assert.AreEqual(request.SuresizMi, response.Item.SuresizMi);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.DenetimNumarasiUid, response.Item.DenetimNumarasiUid);
                Assert.AreEqual(request.DosyaSorumlusuUid, response.Item.DosyaSorumlusuUid);
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
                Assert.AreEqual(request.LaboratuvarPersoneliUid, response.Item.LaboratuvarPersoneliUid);
                Assert.AreEqual(request.MevzuatUid, response.Item.MevzuatUid);
            }
        }

        public static void UpdateBasvuruKapsamAskiRequest(BasvuruKapsamAskiRequest request)
        {
            // Replaces Uid with a new Guid string, so a later AssertBasvuruKapsamAskiDto call
            // compares against this new value. The five related uids are not touched.
            request.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
            request.Guncelleyen = 2;
            request.Aciklama = "Test açıklama update";
            request.Aktif = false;

            request.BasvuruNumarasi = "123456";
            request.BelgeNumarasi = "456789";
            // DateTime.Now includes the time of day and is read three separate times. These dates
            // can therefore differ from each other by a few ticks, and they differ from the
            // midnight values set at creation.
            request.BasvuruTarihi = DateTime.Now;
            request.IslemBaslangicTarihi = DateTime.Now;
            request.IslemBitisTarihi = DateTime.Now;

            // StatuId moves to Onaylandi, while KapsamAskiNedeniId is assigned the same Nedenx
            // value it had at creation.
            request.StatuId = BasvuruStatusu.Onaylandi.Value;
            request.KapsamAskiNedeniId = KapsamAskiNedeni.Nedenx.Value;
            request.SuresizMi = false;
        }
    }
}
