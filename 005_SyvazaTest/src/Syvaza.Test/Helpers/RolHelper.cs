/*
 * Creates RolRequest objects for tests and checks a RolResponse DTO or a Rol entity against them.
 * A test builds a request with GetRolRequest and checks the created record with AssertRolDto or
 * AssertRol. It can then change the name and description with UpdateRolRequest and verify them
 * with AssertRolDtoForUpdate.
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
    public static class RolHelper
    {
        public static RolRequest GetRolRequest()
        {
            // Uid is a fresh Guid-based value on every call, and Aktif starts as true.
            var request = new RolRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aktif = true,

                Ad = "Rol Adı",
                Aciklama = "Rol Açıklaması" 
            };

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen; the other properties keep their defaults.
        /// </summary>
        public static RolRequest GetRollerRequest()
        {
            var request = new RolRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        public static void AssertRolDto(RolResponse response, RolRequest request)
        {
            // The shared checks run first, so a null Item fails at IsNotNull before Item.Uid is
            // read.
            AssertRolDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares Aktif, Ad, Aciklama and the DTO type, leaving Uid to AssertRolDto.
        /// </summary>
        public static void AssertRolDtoForUpdate(RolResponse response, RolRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf(typeof(Contract.Models.Dto.RolDto), response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
        }

        /// <summary>
        /// Compares the stored entity's Uid as well as its data fields.
        /// </summary>
        public static void AssertRol(Rol entity, RolRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
        }

        /// <summary>
        /// Changes only Ad and Aciklama; Uid and Aktif keep their earlier values.
        /// </summary>
        public static void UpdateRolRequest(RolRequest request)
        {
            request.Ad = "Updated Test Ad";
            request.Aciklama = "Updated Test Aciklama";
        }
    }
}
