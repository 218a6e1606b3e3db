/*
 * Supplies ImisyonOlcumBilgisiRequest data and a light check for measurement info tests. The
 * assert only confirms that the response holds a non-null ImisyonDto; it compares no values from
 * the request.
 */
using System;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class ImisyonOlcumBilgisiHelper
    {
        public static ImisyonOlcumBilgisiRequest GetImisyonOlcumBilgisiRequest(string kaynakUid = "", string laboratuvarUid = "")
        {
            // ImisyonUid is a fresh Guid on each call and is not taken from any existing record.
            var request = new ImisyonOlcumBilgisiRequest()
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                ImisyonUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Koordinat = "Deneme koordinat",
                OlcumBaslangicTarihi = DateTime.Today,
                OlcumBitisTarihi = DateTime.Today,
                OlcumDegeri = "Test"
            };

            return request;
        }

        /// <summary>
        /// Returns an ImisyonRequest, not the measurement request type, with only Guncelleyen set
        /// to 1.
        /// </summary>
        public static ImisyonRequest GetImisyonOlcumBilgileriRequest()
        {
            var request = new ImisyonRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        public static void AssertImisyonOlcumBilgisiDto(ImisyonResponse response, ImisyonOlcumBilgisiRequest request)
        {
            var dto = response.Item;
            Assert.IsNotNull(dto);
            Assert.IsInstanceOf<ImisyonDto>(dto);
        }

        /// <summary>
        /// Changes only the four measurement fields; Uid, ImisyonUid and Guncelleyen keep their
        /// earlier values.
        /// </summary>
        public static void UpdateImisyonOlcumBilgisiRequest(ImisyonOlcumBilgisiRequest request)
        {
            request.Koordinat = "Deneme koordinat update";
            request.OlcumBaslangicTarihi = DateTime.Now;
            request.OlcumBitisTarihi = DateTime.Now;
            request.OlcumDegeri = "Test update";
        }
    }
}
