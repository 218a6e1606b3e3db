/*
 * Builds ImisyonRequest data for tests, checks an ImisyonResponse against it, and changes the
 * request in place for update tests. Requests from GetImisyonRequest or UpdateImisyonRequest feed
 * AssertImisyonDto or AssertImisyonDtoForUpdate. The first of these checks everything the second
 * does plus an equal Uid. Nothing is kept between calls.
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
    public static class ImisyonGenelBilgilerHelper
    {
        /// <summary>
        /// LaboratuvarUid keeps the caller's value unless IsNotUid rejects it, and then it gets a
        /// fresh dashless Guid. KayitNumarasi is filled, but no assert in this class compares it.
        /// </summary>
        public static ImisyonRequest GetImisyonRequest(string laboratuvarUid = "")
        {
            var request = new ImisyonRequest()
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                FirmaAdi = "Zalbeno",
                FirmaAdresBilgisi = "Üsküdar",
                KayitNumarasi = "15454",
                KayitOlusturmaTarihi = DateTime.Today,
                OlcumBaslangicTarihi = DateTime.Today,
                OlcumBitisTarihi = DateTime.Today,
                OlcumNedeniId = OlcumNedeni.YetkiliMerciTalebi.Value,
                VergiDairesi = "Deneme vergi dairesi",
                VergiNumarasi = "123456789",
                LaboratuvarUid = laboratuvarUid,
            };

            if (laboratuvarUid.IsNotUid())
            {
                request.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set, so the request carries no Uid or other field values.
        /// </summary>
        public static ImisyonRequest GetImisyonGenelBilgilerRequest()
        {
            var request = new ImisyonRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        /// <summary>
        /// Runs every field check through the update variant and then adds the Uid comparison on
        /// top.
        /// </summary>
        public static void AssertImisyonDto(ImisyonResponse response, ImisyonRequest request, bool isAssertRelatedEntities = true)
        {
            AssertImisyonDtoForUpdate(response, request);
            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        public static void AssertImisyonDtoForUpdate(ImisyonResponse response, ImisyonRequest request, bool isAssertRelatedEntities = true)
        {
            // The null check comes first so a missing Item fails as an assertion before any of its
            // properties are read.
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<ImisyonDto>(response.Item);
            Assert.AreEqual(request.FirmaAdi, response.Item.FirmaAdi);
            Assert.AreEqual(request.FirmaAdresBilgisi, response.Item.FirmaAdresBilgisi);
            // These three dates are compared exactly. UpdateImisyonRequest sets them to
            // DateTime.Now, so a stored value that loses the time of day would fail here.
            Assert.AreEqual(request.KayitOlusturmaTarihi, response.Item.KayitOlusturmaTarihi);
            Assert.AreEqual(request.OlcumBaslangicTarihi, response.Item.OlcumBaslangicTarihi);
            Assert.AreEqual(request.OlcumBitisTarihi, response.Item.OlcumBitisTarihi);
            Assert.AreEqual(request.OlcumNedeniId, response.Item.OlcumNedeniId);
            Assert.AreEqual(request.VergiDairesi, response.Item.VergiDairesi);
            Assert.AreEqual(request.VergiNumarasi, response.Item.VergiNumarasi);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
            }
        }

        /// <summary>
        /// Leaves Uid and LaboratuvarUid as they were, so AssertImisyonDto can still match both
        /// after an update. Guncelleyen stays 1.
        /// </summary>
        public static void UpdateImisyonRequest(ImisyonRequest request)
        {
            request.Guncelleyen = 1;
            request.FirmaAdi = "Zalbeno Update";
            request.FirmaAdresBilgisi = "Üsküdar Update";
            request.KayitNumarasi = "153455454";
            request.KayitOlusturmaTarihi = DateTime.Now;
            request.OlcumBaslangicTarihi = DateTime.Now;
            request.OlcumBitisTarihi = DateTime.Now;
            request.OlcumNedeniId = OlcumNedeni.Teyid.Value;
            request.VergiDairesi = "Deneme vergi update";
            request.VergiNumarasi = "Test Update";
        }
    }
}
