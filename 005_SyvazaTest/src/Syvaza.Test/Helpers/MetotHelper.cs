/*
 * Creates MetotRequest objects for tests and checks a MetotResponse DTO or a Metot entity against
 * them. GetMetotRequest gives a request with its own identifier. AssertMetotDto and AssertMetot
 * check a created record. UpdateMetotRequest rewrites the name and description, which
 * AssertMetotDtoForUpdate then verifies.
 */
using System;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using NUnit.Framework;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;

namespace Syvaza.Test.Helpers
{
    public static class MetotHelper
    {
        public static MetotRequest GetMetotRequest(string mevzuatUid = "", string kapsamUid = "", string parametreUid = "")
        {
            // Uid is a fresh Guid-based value on every call, and Aktif is not set, so it keeps its
            // default.
            var request = new MetotRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,

                Ad = "Metot Adı",
                Aciklama = "Metot Açıklaması" 
            };

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen; the other properties keep their defaults.
        /// </summary>
        public static MetotRequest GetMetotlarRequest()
        {
            var request = new MetotRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        public static void AssertMetotDto(MetotResponse response, MetotRequest request)
        {
            // Runs the shared checks first, so a null Item fails before Item.Uid is read.
            AssertMetotDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares only Aktif-free fields Ad and Aciklama plus the DTO type, not Uid.
        /// </summary>
        public static void AssertMetotDtoForUpdate(MetotResponse response, MetotRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf(typeof(Contract.Models.Dto.MetotDto), response.Item);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
        }

        /// <summary>
        /// Unlike the DTO checks, this also compares Aktif and Uid against the entity.
        /// </summary>
        public static void AssertMetot(Metot entity, MetotRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
        }

        /// <summary>
        /// Changes only Ad and Aciklama, so Uid still points at the same record.
        /// </summary>
        public static void UpdateMetotRequest(MetotRequest request)
        {
            request.Ad = "Metot Adı Update";
            request.Aciklama = "Metot Açıklaması Update";
        }
    }
}
