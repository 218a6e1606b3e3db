/*
 * Supplies measurement-information requests for emission tests: a filled
 * EmisyonOlcumBilgisiRequest, a bare EmisyonRequest, an in-place update and a response check. The
 * request from GetEmisyonOlcumBilgisiRequest can be passed to UpdateEmisyonOlcumBilgisiRequest
 * before it is sent again. The check reads the parent EmisyonResponse and inspects
 * KaynakBilgileri, so no measurement value is ever compared against the request.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class EmisyonOlcumBilgisiHelper
    {
        #region Olcum Bilgileri Methods

        /// <summary>
        /// OlcumSirasi holds the result of ToString on Olcum1, while OlcumSirasiId is set
        /// separately to the literal 1. KaynakUid and LaboratuvarUid are each replaced by a
        /// generated identifier when IsNotUid returns true for them.
        /// </summary>
        public static EmisyonOlcumBilgisiRequest GetEmisyonOlcumBilgisiRequest(string kaynakUid = "", string laboratuvarUid = "")
        {
            var EmisyonOlcumBilgisiRequest = new EmisyonOlcumBilgisiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                EmisyonUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,

                BacaGaziDebisi = "Test",
                BacaGaziHizi = "Test",
                GazSicakligi = "Test",
                Nem = "Test",
                NormalSartlardaBacaGaziDebisi = "Test",
                Oksijen = "Test",
                OlcumBaslangicTarihi = DateTime.Today,
                OlcumBitisTarihi = DateTime.Today,
                YanmaVerimi = "Test",
                OlcumSirasi = OlcumSirasi.Olcum1.ToString(),
                OlcumSirasiId = 1,
                KaynakUid = kaynakUid,
                LaboratuvarUid = laboratuvarUid
            };

            if (kaynakUid.IsNotUid())
                EmisyonOlcumBilgisiRequest.KaynakUid = Guid.NewGuid().ToNoDashString();
            if (laboratuvarUid.IsNotUid())
                EmisyonOlcumBilgisiRequest.LaboratuvarUid = Guid.NewGuid().ToNoDashString();

            return EmisyonOlcumBilgisiRequest;
        }

        public static EmisyonRequest GetEmisyonOlcumBilgileriRequest()
        {
            var request = new EmisyonRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }
        /// <summary>
        /// Verifies only the item's presence, its EmisyonDto type and a non-null KaynakBilgileri.
        /// None of the measurement properties are read.
        /// </summary>
        public static void AssertEmisyonOlcumBilgisiDto(EmisyonResponse response, EmisyonOlcumBilgisiRequest request)
        {
            var item = response.Item;

            Assert.IsNotNull(item);
            Assert.IsInstanceOf<Contract.Models.Dto.EmisyonDto>(item);
            Assert.IsNotNull(item.KaynakBilgileri);
        }

        /// <summary>
        /// Leaves Guncelleyen and every identifier untouched. The measurement strings gain an "
        /// update" suffix, and both dates move from DateTime.Today to DateTime.Now, which carries a
        /// time of day.
        /// </summary>
        public static void UpdateEmisyonOlcumBilgisiRequest(EmisyonOlcumBilgisiRequest request)
        {
            request.BacaGaziDebisi = "Test update";
            request.BacaGaziHizi = "Test update";
            request.GazSicakligi = "Test update";
            request.Nem = "Test update";
            request.NormalSartlardaBacaGaziDebisi = "Test update";
            request.Oksijen = "Test update";
            request.OlcumBaslangicTarihi = DateTime.Now;
            request.OlcumBitisTarihi = DateTime.Now;
            request.YanmaVerimi = "Test update";
        }
        #endregion
    }
}
