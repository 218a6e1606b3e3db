/*
 * Builds the request objects that tests send for the completion call on a Basvuru record, and
 * checks the returned item against the request that produced it. A test first calls a Get method
 * to build a request, then sends it, then passes the response and that same request to the Assert
 * method. The Update method resets the writable fields before a second send. Every Uid comes from
 * a new Guid in dashless form, so each run works on its own identifiers.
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
    public static class BasvuruHelper
    {
        /// <summary>
        /// Uid is new on every call, Guncelleyen is fixed at 1 and Aktif is true, so an update test
        /// starts from known values.
        /// </summary>
        public static BasvuruTamamlaRequest GetYeterlikTamamlaRequest()
        {
            var request = new BasvuruTamamlaRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,               
            };
            return request;
        }

        /// <summary>
        /// Reads response.Item once and fails the NUnit test if it is null, is not a BasvuruDto, or
        /// differs from the request in Uid or Aktif. No other field is compared.
        /// </summary>
        public static void AssertYeterlikTamamlaDto(BasvuruTamamlaResponse response, BasvuruTamamlaRequest request)
        {
            var dto = response.Item;
            Assert.IsNotNull(dto);
            Assert.IsInstanceOf<BasvuruDto>(dto);
            Assert.AreEqual(request.Uid, dto.Uid);
            Assert.AreEqual(request.Aktif, dto.Aktif);        
        }

        /// <summary>
        /// Writes the same values the Get method assigned and leaves Uid alone, so the update still
        /// targets the record first sent.
        /// </summary>
        public static void UpdateYeterlikTamamlaRequest(BasvuruTamamlaRequest request)
        {
            request.Guncelleyen = 1;
            request.Aktif = true;                  
        }

        /// <summary>
        /// Unlike the completion request, this BasvuruRequest also fills its text fields and
        /// BasvuruTarihi. DateTime.Today makes that value today's date at midnight.
        /// </summary>
        public static BasvuruRequest GetYeterlikTamamlaDeleteRequest()
        {
            var request = new BasvuruRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Aciklama = "Test açıklama",
                BasvuruNumarasi = "12313",
                BasvuruTarihi = DateTime.Today,
                Ad = "Basvuru Ad",
                BelgeNumarasi = "123456"
            };
            return request;
        }
    }
}
