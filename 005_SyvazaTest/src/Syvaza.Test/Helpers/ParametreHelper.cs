/*
 * Creates ParametreRequest objects for tests and checks a ParametreResponse DTO or a Parametre
 * entity against them. GetParametreRequest gives an active request with a fresh Uid.
 * AssertParametreDto and AssertParametre compare it after creation. UpdateParametreRequest
 * rewrites the request for an update check through AssertParametreDtoForUpdate.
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
    public static class ParametreHelper
    {
        public static ParametreRequest GetParametreRequest(string mevzuatUid = "", string kapsamUid = "")
        {
            // Uid is a new Guid-based value on every call, so separate requests get distinct
            // identifiers.
            var request = new ParametreRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aktif = true,

                Ad = "Parametre Adı",
                Aciklama = "Parametre Açıklaması" 
            };

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen; Uid and the data fields stay unset.
        /// </summary>
        public static ParametreRequest GetParametrelerRequest()
        {
            var request = new ParametreRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        public static void AssertParametreDto(ParametreResponse response, ParametreRequest request, bool isAssertRelatedEntities = true)
        {
            // Runs the field checks first, so a null Item fails before Item.Uid is compared.
            AssertParametreDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares Aktif, Ad, Aciklama and the DTO type, but not Uid.
        /// </summary>
        public static void AssertParametreDtoForUpdate(ParametreResponse response, ParametreRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf(typeof(Contract.Models.Dto.ParametreDto), response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
        }

        /// <summary>
        /// Fails on a null entity first, then compares Uid, Aktif, Ad and Aciklama.
        /// </summary>
        public static void AssertParametre(Parametre entity, ParametreRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
        }

        /// <summary>
        /// Guncelleyen and Aktif get the same values GetParametreRequest set. After that method,
        /// only Ad and Aciklama actually change, and Uid is left as is.
        /// </summary>
        public static void UpdateParametreRequest(ParametreRequest request)
        {
            request.Guncelleyen = 1;
            request.Aktif = true;
            request.Ad = "Test Parametresi";
            request.Aciklama = "Test Açıklama";
        }

    }
}
