/*
 * Builds DenetimBulgusuRequest objects for tests and checks service responses against them with
 * NUnit assertions. A test creates a request with GetDenetimBulgusuRequest and sends it, then
 * compares the returned item field by field. UpdateDenetimBulgusuRequest changes that same request
 * in place, so the update checks can reuse it. One pair of checks takes a response holding a
 * single DenetimBulgusuDto; AssertDenetimBulgusu instead searches a DenetimResponse's
 * DenetimBulgulari list by Uid.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class DenetimBulgusuHelper
    {

        /// <summary>
        /// Uid is a new Guid without dashes, so each call gives a distinct record.
        /// </summary>
        public static DenetimBulgusuRequest GetDenetimBulgusuRequest(string denetimUid = null)
        {
            var request = new DenetimBulgusuRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Ad = "Denetim Bulgusu Adı",
                Aciklama = "Denetim Bulgusu Açıklama",
                BulguTipiId = BulguTipi.Eksiklik.Value,
                DenetimUid = denetimUid
            };

            // When StringHelper.IsNotUid rejects the passed denetimUid, it is replaced by another
            // fresh dashless Guid.
            if (StringHelper.IsNotUid(denetimUid))
            {
                request.DenetimUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen; Uid and every other field stay at their defaults.
        /// </summary>
        public static DenetimBulgusuRequest GetDenetimBulgulariRequest()
        {
            var request = new DenetimBulgusuRequest()
            {
                Guncelleyen = 1,
            };

            return request;
        }

        public static void AssertDenetimBulgusuDto(DenetimBulgusuResponse response, DenetimBulgusuRequest request, bool isAssertRelatedEntities = true)
        {
            // Adds a Uid match on top of the shared field checks.
            AssertDenetimBulgusuDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        public static void AssertDenetimBulgusuDtoForUpdate(DenetimBulgusuResponse response, DenetimBulgusuRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<DenetimBulgusuDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);

            // Passing false skips the DenetimUid comparison.
            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.DenetimUid, response.Item.DenetimUid);
            }
        }

        public static void AssertDenetimBulgusu(DenetimResponse response, DenetimBulgusuRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            // Find returns null when no finding has the request's Uid, so IsInstanceOf fails the
            // test on the next line.
            var bulgu = response.Item.DenetimBulgulari.Find(x => x.Uid == request.Uid);
            Assert.IsInstanceOf<DenetimBulgusuDto>(bulgu);
            Assert.AreEqual(request.Uid, bulgu.Uid);
            Assert.AreEqual(request.Aktif, bulgu.Aktif);
            Assert.AreEqual(request.Ad, bulgu.Ad);
            Assert.AreEqual(request.Aciklama, bulgu.Aciklama);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.DenetimUid, bulgu.DenetimUid);
            }
        }

        public static void UpdateDenetimBulgusuRequest(DenetimBulgusuRequest request)
        {
            // Ad, Aciklama and Aktif get values unlike those from GetDenetimBulgusuRequest, so a
            // stale item fails the assertions; Uid and DenetimUid are left unchanged.
            request.Aciklama = "Update açıklama";
            request.Ad = "Update ad";
            request.Aktif = false;
            request.BulguTipiId = BulguTipi.Eksiklik.Value;
        }
    }
}
