/*
 * Builds CezaKonusuRequest objects for tests and asserts that a CezaKonusuResponse item or a
 * CezaKonusu entity carries the request's values. GetCezaKonusuRequest gives each request a new
 * dash-less GUID Uid and a fixed name and description. The assertion methods compare Aktif, Ad and
 * Aciklama, and the Dto and entity checks also compare Uid.
 */
using System;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using NUnit.Framework;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Models.Dto;
using Syvaza.Data.Entity;
using Syvaza.Core.Models;


namespace Syvaza.Test.Helpers
{
    public static class CezaKonusuHelper
    {

        public static CezaKonusuRequest GetCezaKonusuRequest()
        {
            var request = new CezaKonusuRequest()
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Ad = "Ceza Konusu Adı",
                Aciklama = "Ceza Konusu Açıklama",
            };

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set to 1. Uid, Ad and the rest stay at their defaults.
        /// </summary>
        public static CezaKonusuRequest GetCezaKonulariRequest()
        {
            var request = new CezaKonusuRequest()
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// Hands the field checks to AssertCezaKonusuDtoForUpdate and then adds the Uid match,
        /// which the update variant leaves out.
        /// </summary>
        public static void AssertCezaKonusuDto(CezaKonusuResponse response, CezaKonusuRequest request)
        {
            AssertCezaKonusuDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        public static void AssertCezaKonusuDtoForUpdate(CezaKonusuResponse response, CezaKonusuRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<CezaKonusuDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
        }

        /// <summary>
        /// Requires a non-null entity whose Uid, Aktif, Ad and Aciklama all equal the request's.
        /// </summary>
        public static void AssertCezaKonusu(CezaKonusu entity, CezaKonusuRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
        }
    }
}
