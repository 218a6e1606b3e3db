/*
 * Supplies ImisyonOlcumYeriRequest data and a check for measurement location tests. The assert
 * needs the returned ImisyonDto to have a non-null OlcumYerleri collection. It does not inspect
 * that collection or compare any request values.
 */
using System;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class ImisyonOlcumYeriHelper
    {
        public static ImisyonOlcumYeriRequest GeImisyonOlcumYeriRequest()
        {
            // Uid and ImisyonUid are both new dashless Guids on every call.
            var request = new ImisyonOlcumYeriRequest()
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                ImisyonUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                CografiKoordinatX = "Doğu",
                CografiKoordinatY = "Batı",
            };

            return request;
        }

        public static ImisyonRequest GeImisyonOlcumYerleriRequest()
        {
            var request = new ImisyonRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        public static void AssertImisyonOlcumYeriDto(ImisyonResponse response, ImisyonOlcumYeriRequest request)
        {
            var dto = response.Item;
            Assert.IsNotNull(dto);
            Assert.IsInstanceOf<ImisyonDto>(dto);
            Assert.IsNotNull(dto.OlcumYerleri);
        }

        /// <summary>
        /// Only the two coordinates change, and the uids stay as they were, so the updated request
        /// refers to the same records.
        /// </summary>
        public static void UpdateImisyonOlcumYeriRequest(ImisyonOlcumYeriRequest request)
        {
            request.CografiKoordinatX = "Kuzey";
            request.CografiKoordinatY = "Güney";
        }
    }
}
