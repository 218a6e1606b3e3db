/*
 * Creates noise and vibration measurement requests for tests and checks GurultuTitresimResponse
 * items. The builder links the measurement to a source through KaynakUid, which is generated when
 * IsNotUid returns true for the argument. The update helper rewrites the request in place, and the
 * response check confirms only the item's presence and type.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class GurultuTitresimOlcumBilgisiHelper
    {
        #region Olcum Bilgileri Methods

        /// <summary>
        /// Uid and EmisyonUid are new on every call. OlcumDegeri is the string "123", and the unit,
        /// sequence and measurement type come from the .Value of enumeration members.
        /// </summary>
        public static GurultuTitresimOlcumBilgisiRequest GetGurultuTitresimOlcumBilgisiRequest(string kaynakUid = "")
        {
            var GurultuTitresimOlcumBilgisiRequest = new GurultuTitresimOlcumBilgisiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                EmisyonUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aktif = true,

                BirimId = LimitBirimi.gm2.Value,
                OlcumSirasiId = OlcumSirasi.Olcum2.Value,
                OlcumTuruId = OlcumTuru.BinaTitresim.Value,
                OlcumBaslangicTarihi = DateTime.Today,
                OlcumBitisTarihi = DateTime.Today,
                OlcumDegeri = "123",
                KaynakUid = kaynakUid,
            };

            if (kaynakUid.IsNotUid())
                GurultuTitresimOlcumBilgisiRequest.KaynakUid = Guid.NewGuid().ToNoDashString();

            return GurultuTitresimOlcumBilgisiRequest;
        }

        /// <summary>
        /// Returns a GurultuTitresimRequest with only Guncelleyen = 1 set; all other properties
        /// keep their defaults.
        /// </summary>
        public static GurultuTitresimRequest GetGurultuTitresimGenelBilgilerRequest()
        {
            var request = new GurultuTitresimRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }
        /// <summary>
        /// Neither the measurement value nor any identifier is compared with the request, only the
        /// item's presence and its GurultuTitresimDto type.
        /// </summary>
        public static void AssertGurultuTitresimOlcumBilgisiDto(GurultuTitresimResponse response, GurultuTitresimOlcumBilgisiRequest request)
        {
            var item = response.Item;

            Assert.IsNotNull(item);
            Assert.IsInstanceOf<Contract.Models.Dto.GurultuTitresimDto>(item);
        }

        /// <summary>
        /// Rewrites every property the builder set except KaynakUid. Uid and EmisyonUid get new
        /// generated values, so after this call the request no longer carries the identifiers it
        /// was created with. Guncelleyen becomes 2, Aktif becomes false and OlcumDegeri becomes
        /// "123456".
        /// </summary>
        public static void UpdateGurultuTitresimOlcumBilgisiRequest(GurultuTitresimOlcumBilgisiRequest request)
        {
            request.Uid = Guid.NewGuid().ToNoDashString();
            request.EmisyonUid = Guid.NewGuid().ToNoDashString();
            request.Guncelleyen = 2;
            request.Aktif = false;

            request.BirimId = LimitBirimi.PtCo.Value;
            request.OlcumSirasiId = OlcumSirasi.Olcum3.Value;
            request.OlcumTuruId = OlcumTuru.Emisyon.Value;
            request.OlcumBaslangicTarihi = DateTime.Now;
            request.OlcumBitisTarihi = DateTime.Now;
            request.OlcumDegeri = "123456";
        }
        #endregion
    }
}
