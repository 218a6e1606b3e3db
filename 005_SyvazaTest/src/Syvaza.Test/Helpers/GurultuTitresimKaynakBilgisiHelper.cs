/*
 * Builds noise and vibration source-information requests for tests, with a matching in-place
 * update and a response check. Unlike the emission builders,
 * GetGurultuTitresimKaynakBilgisiRequest takes no related identifiers, and Uid and EmisyonUid are
 * generated on every call. AssertGurultuTitresimKaynakBilgisiDto only confirms that the response
 * item exists and is a GurultuTitresimDto, so the request's coordinates and OlcumYeriId are never
 * compared.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class GurultuTitresimKaynakBilgisiHelper
    {
        #region Kaynak Bilgileri Methods
        public static GurultuTitresimKaynakBilgisiRequest GetGurultuTitresimKaynakBilgisiRequest()
        {
            var GurultuTitresimKaynakBilgisiRequest = new GurultuTitresimKaynakBilgisiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                EmisyonUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,

                KoordinatX = "Deneme x koordinatı",
                KoordinatY = "Deneme y koordinatı",
                OlcumYeriId = OlcumYeri.BinaIci.Value,
            };

            return GurultuTitresimKaynakBilgisiRequest;
        }

        /// <summary>
        /// Returns a GurultuTitresimRequest with only Guncelleyen = 1 set; every other property
        /// keeps its default.
        /// </summary>
        public static GurultuTitresimRequest GetGurultuTitresimKaynakBilgileriRequest()
        {
            var request = new GurultuTitresimRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        public static void AssertGurultuTitresimKaynakBilgisiDto(GurultuTitresimResponse response, GurultuTitresimKaynakBilgisiRequest request)
        {
            var item = response.Item;

            Assert.IsNotNull(item);
            Assert.IsInstanceOf<Contract.Models.Dto.GurultuTitresimDto>(item);
        }

        /// <summary>
        /// Only the two coordinate texts actually change. OlcumYeriId is reassigned the same
        /// BinaIci value the builder used, and the identifiers stay as they were.
        /// </summary>
        public static void UpdateGurultuTitresimKaynakBilgisiRequest(GurultuTitresimKaynakBilgisiRequest request)
        {
            request.Guncelleyen = 1;

            request.KoordinatX = "Deneme x koordinatı update";
            request.KoordinatY = "Deneme y koordinatı update";
            request.OlcumYeriId = OlcumYeri.BinaIci.Value;
        }
        #endregion
    }
}
