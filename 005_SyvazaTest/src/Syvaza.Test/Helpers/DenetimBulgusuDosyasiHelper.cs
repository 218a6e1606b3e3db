/*
 * Builds DenetimBulgusuDosyasiRequest objects for tests and compares a
 * DenetimBulgusuDosyasiResponse item or a DenetimBulgusuDosyasi entity with them. The
 * single-record factory gives Uid and DenetimBulgusuUid their own new dash-less GUID strings and
 * fixes Ad, Aciklama and Path. The checks compare Aktif, Ad, Aciklama and Path, and the Dto and
 * entity variants also compare Uid.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class DenetimBulgusuDosyasiHelper
    {

        /// <summary>
        /// This method takes no argument, so DenetimBulgusuUid is always a newly made value rather
        /// than the uid of a record supplied by the caller.
        /// </summary>
        public static DenetimBulgusuDosyasiRequest GetDenetimBulgusuDosyasiRequest()
        {
            var request = new DenetimBulgusuDosyasiRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Ad = "CezaPuanı Adı",
                Aciklama = "CezaPuanı Açıklama",
                DenetimBulgusuUid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Path = "Test Path"
            };

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen = 1, leaving Uid and the other properties at their defaults.
        /// </summary>
        public static DenetimBulgusuDosyasiRequest GetDenetimBulgusuDosyalariRequest()
        {
            var request = new DenetimBulgusuDosyasiRequest()
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// Runs the update checks first, then requires the item's Uid to equal the request's.
        /// </summary>
        public static void AssertDenetimBulgusuDosyasiDto(DenetimBulgusuDosyasiResponse response, DenetimBulgusuDosyasiRequest request)
        {
            AssertDenetimBulgusuDosyasiDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Confirms that the item exists and is a DenetimBulgusuDosyasiDto before comparing its
        /// fields, then compares Aktif, Ad, Aciklama and Path without the Uid.
        /// </summary>
        public static void AssertDenetimBulgusuDosyasiDtoForUpdate(DenetimBulgusuDosyasiResponse response, DenetimBulgusuDosyasiRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<DenetimBulgusuDosyasiDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Path, response.Item.Path);
        }

        /// <summary>
        /// Compares Uid, Aktif, Ad, Aciklama and Path. DenetimBulgusuUid is not among the compared
        /// fields.
        /// </summary>
        public static void AssertDenetimBulgusuDosyasi(DenetimBulgusuDosyasi entity, DenetimBulgusuDosyasiRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
            Assert.AreEqual(request.Path, entity.Path);
        }
    }
}
