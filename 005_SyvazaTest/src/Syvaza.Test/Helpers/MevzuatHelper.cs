/*
 * Creates MevzuatRequest objects for tests and checks a MevzuatResponse DTO or a Mevzuat entity
 * against them. GetMevzuatRequest gives an active request with a fresh identifier. The DTO check
 * is split so that AssertMevzuatDto adds the Uid comparison on top of AssertMevzuatDtoForUpdate,
 * and AssertMevzuat checks the stored entity directly.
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
    public static class MevzuatHelper
    {
        public static MevzuatRequest GetMevzuatRequest()
        {
            // Uid is a new Guid-based value per call, so separate requests do not collide.
            var request = new MevzuatRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aktif = true,
                Ad= "Mevzuat Adı",
                Aciklama = "Mevzuat Açıklaması" 
            };

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen, leaving Uid, Ad and Aciklama unset.
        /// </summary>
        public static MevzuatRequest GetMevzuatlarRequest()
        {
            var request = new MevzuatRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        public static void AssertMevzuatDto(MevzuatResponse response, MevzuatRequest request)
        {
            // The null check inside runs before the Uid comparison dereferences Item.
            AssertMevzuatDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares Aktif, Ad and Aciklama and the DTO type, but not Uid.
        /// </summary>
        public static void AssertMevzuatDtoForUpdate(MevzuatResponse response, MevzuatRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf(typeof(Contract.Models.Dto.MevzuatDto), response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
        }

        /// <summary>
        /// Fails first on a null entity, then compares Uid and the same fields one by one.
        /// </summary>
        public static void AssertMevzuat(Mevzuat entity, MevzuatRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
        }

    }
}
