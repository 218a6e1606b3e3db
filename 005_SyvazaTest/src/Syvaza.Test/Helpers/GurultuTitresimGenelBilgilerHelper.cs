/*
 * Builds and checks requests for a noise and vibration measurement record.
 * GetGurultuTitresimRequest fills every measurement field from fixed values and enumeration
 * Values, and can take a caller's laboratory Uid. The Assert methods compare a response item with
 * the request that produced it. The field-by-field check lives in
 * AssertGurultuTitresimDtoForUpdate, and AssertGurultuTitresimDto adds the Uid comparison on top.
 * UpdateGurultuTitresimRequest rewrites fields on the same instance, keeping Uid and
 * LaboratuvarUid, so an update test can compare the result with the changed request.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class GurultuTitresimGenelBilgilerHelper
    {
        /// <summary>
        /// Uid is always new. The three ids take the Value of members of OlcumKapsami, OlcumNedeni
        /// and OlcumTuru, and all three measurement and record dates are today's midnight.
        /// </summary>
        public static GurultuTitresimRequest GetGurultuTitresimRequest(string laboratuvarUid = "", string parametreUid = "")
        {
            var request = new GurultuTitresimRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                FBSdeYok = true,
                FirmaAdi = "Örnek Firma",
                FirmaAdresBilgileri = "Üsküdar",
                OlcumKapsamiId = OlcumKapsami.Gurultu.Value,
                KayitNumarasi = "15454",
                KayitOlusturmaTarihi = DateTime.Today,
                OlcumBaslangicTarihi = DateTime.Today,
                OlcumBitisTarihi = DateTime.Today,
                OlcumNedeniId = OlcumNedeni.YetkiliMerciTalebi.Value,
                OlcumTuruId = OlcumTuru.AkustikGurultu.Value,
                OlcumYapacakTesis = "Test Tesis",
                TesisSorumlusuKimlikBilgisi = "Test Sorumlu",
                LaboratuvarUid = laboratuvarUid,
            };

            // Whenever StringHelper.IsNotUid rejects the argument, a new dashless Guid replaces
            // it. A valid Uid supplied by the caller stays, so a test can link the record to a
            // laboratory it created earlier.
            if (StringHelper.IsNotUid(laboratuvarUid))
            {
                request.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());
            }

            return request;
        }

        public static GurultuTitresimRequest GetGurultuTitresimGenelBilgilerRequest()
        {
            // Only Guncelleyen is set to 1, and every other member keeps its default.
            var request = new GurultuTitresimRequest
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// Runs the shared field checks first, which also fail on a null item. Only after those
        /// pass does it require the returned Uid to equal the request's Uid.
        /// </summary>
        public static void AssertGurultuTitresimDto(GurultuTitresimResponse response, GurultuTitresimRequest request, bool isAssertRelatedEntities = true)
        {
            AssertGurultuTitresimDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares every measurement field except Uid and FBSdeYok. The request's
        /// OlcumYapacakTesis is matched against the item's OlcumYapilacakTesis, since the two
        /// models spell it differently.
        /// </summary>
        public static void AssertGurultuTitresimDtoForUpdate(GurultuTitresimResponse response, GurultuTitresimRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<GurultuTitresimDto>(response.Item);
            Assert.AreEqual(request.FirmaAdi, response.Item.FirmaAdi);
            Assert.AreEqual(request.FirmaAdresBilgileri, response.Item.FirmaAdresBilgileri);
            Assert.AreEqual(request.OlcumKapsamiId, response.Item.OlcumKapsamiId);
            Assert.AreEqual(request.KayitNumarasi, response.Item.KayitNumarasi);
            Assert.AreEqual(request.KayitOlusturmaTarihi, response.Item.KayitOlusturmaTarihi);
            Assert.AreEqual(request.OlcumBaslangicTarihi, response.Item.OlcumBaslangicTarihi);
            Assert.AreEqual(request.OlcumBitisTarihi, response.Item.OlcumBitisTarihi);
            Assert.AreEqual(request.OlcumNedeniId, response.Item.OlcumNedeniId);
            Assert.AreEqual(request.OlcumTuruId, response.Item.OlcumTuruId);
            Assert.AreEqual(request.OlcumYapacakTesis, response.Item.OlcumYapilacakTesis);
            Assert.AreEqual(request.TesisSorumlusuKimlikBilgisi, response.Item.TesisSorumlusuKimlikBilgisi);

            // When the flag is false, LaboratuvarUid is left out of the comparison while all the
            // other fields are still checked.
            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
            }
        }

        /// <summary>
        /// FBSdeYok flips from true to false. FirmaAdi, FirmaAdresBilgileri and
        /// TesisSorumlusuKimlikBilgisi gain the suffix " Update", and the remaining fields are set
        /// to the values Get assigned. Uid and LaboratuvarUid are not touched.
        /// </summary>
        public static void UpdateGurultuTitresimRequest(GurultuTitresimRequest request)
        {
            request.Guncelleyen = 1;
            request.FBSdeYok = false;
            request.FirmaAdi = "Örnek Firma Update";
            request.FirmaAdresBilgileri = "Üsküdar Update";
            request.OlcumKapsamiId = OlcumKapsami.Gurultu.Value;
            request.KayitNumarasi = "15454";
            request.KayitOlusturmaTarihi = DateTime.Today;
            request.OlcumBaslangicTarihi = DateTime.Today;
            request.OlcumBitisTarihi = DateTime.Today;
            request.OlcumNedeniId = OlcumNedeni.YetkiliMerciTalebi.Value;
            request.OlcumTuruId = OlcumTuru.AkustikGurultu.Value;
            request.OlcumYapacakTesis = "Test Tesis";
            request.TesisSorumlusuKimlikBilgisi = "Test Sorumlu Update";
        }
    }
}
