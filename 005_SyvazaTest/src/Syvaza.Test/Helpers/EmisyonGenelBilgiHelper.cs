/*
 * Creates EmisyonRequest test data for the general information of an emission record and checks
 * EmisyonResponse items against it. GetEmisyonRequest fills the fields, UpdateEmisyonRequest
 * overwrites a subset in place, and the assert methods compare the response with the request
 * instance as it currently stands. AssertEmisyonDto runs the shared field checks of
 * AssertEmisyonDtoForUpdate and then adds the Uid comparison, so the update variant is the one
 * that leaves Uid uncompared.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class EmisyonGenelBilgilerHelper
    {
        #region Genel Bilgiler Methods

        /// <summary>
        /// The three dates use DateTime.Today, whose time part is midnight, so later equality
        /// asserts compare values with no time of day. Uid is new on every call. LaboratuvarUid is
        /// replaced with a generated value when IsNotUid returns true for the argument.
        /// </summary>
        public static EmisyonRequest GetEmisyonRequest(string laboratuvarUid = "", string tesisUid = "")
        {
            var emisyonRequest = new EmisyonRequest()
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aktif = true,

                EmisyonGrubuId = EmisyonGrubu.A.Value,
                OlcumNedeniId = OlcumNedeni.YetkiliMerciTalebi.Value,

                FirmaAdi = "Ornek Firma",
                FirmaAdresBilgisi = "Üsküdar",
                KayitNumarasi = "15454",
                TesisSorumlusuKimlikBilgisi = "Test bilgi",
                KayitOlusturmaTarihi = DateTime.Today,
                OlcumBaslangicTarihi = DateTime.Today,
                OlcumBitisTarihi = DateTime.Today,

                LaboratuvarUid = laboratuvarUid
            };

            if (laboratuvarUid.IsNotUid())
                emisyonRequest.LaboratuvarUid = Guid.NewGuid().ToNoDashString();

            return emisyonRequest;
        }

        public static EmisyonRequest GetEmisyonGenelBilgilerRequest()
        {
            var request = new EmisyonRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        /// <summary>
        /// Runs every field check of AssertEmisyonDtoForUpdate, including LaboratuvarUid, before
        /// comparing Uid.
        /// </summary>
        public static void AssertEmisyonDto(EmisyonResponse response, EmisyonRequest request, bool isAssertRelatedEntities = true)
        {
            AssertEmisyonDtoForUpdate(response, request, true);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares the group, firm, address, date and reason fields; neither Uid nor KayitNumarasi
        /// is compared here. Passing false for isAssertRelatedEntities skips only the
        /// LaboratuvarUid check.
        /// </summary>
        public static void AssertEmisyonDtoForUpdate(EmisyonResponse response, EmisyonRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.EmisyonDto>(response.Item);

            Assert.AreEqual(request.FirmaAdi, response.Item.FirmaAdi);

            Assert.AreEqual(request.EmisyonGrubuId, response.Item.EmisyonGrubuId);
            Assert.AreEqual(request.FirmaAdi, response.Item.FirmaAdi);
            Assert.AreEqual(request.FirmaAdresBilgisi, response.Item.FirmaAdresBilgisi);
            Assert.AreEqual(request.KayitOlusturmaTarihi, response.Item.KayitOlusturmaTarihi);
            Assert.AreEqual(request.OlcumBaslangicTarihi, response.Item.OlcumBaslangicTarihi);
            Assert.AreEqual(request.OlcumBitisTarihi, response.Item.OlcumBitisTarihi);
            Assert.AreEqual(request.OlcumNedeniId, response.Item.OlcumNedeniId);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
            }
        }

        /// <summary>
        /// Changes EmisyonGrubuId from A to B and appends " Update" to the firm name and address.
        /// KayitNumarasi, the dates and OlcumNedeniId get the same kinds of values the builder
        /// used. Uid and LaboratuvarUid stay as they were, so AssertEmisyonDto can still match
        /// them.
        /// </summary>
        public static void UpdateEmisyonRequest(EmisyonRequest request)
        {
            request.Guncelleyen = 1;


            request.EmisyonGrubuId = EmisyonGrubu.B.Value;

            request.FirmaAdi = "Ornek Firma Update";
            request.FirmaAdresBilgisi = "Üsküdar Update";
            request.KayitNumarasi = "15454";
            request.KayitOlusturmaTarihi = DateTime.Today;
            request.OlcumBaslangicTarihi = DateTime.Today;
            request.OlcumBitisTarihi = DateTime.Today;
            request.OlcumNedeniId = OlcumNedeni.YetkiliMerciTalebi.Value;
        }

        #endregion
    }
}
