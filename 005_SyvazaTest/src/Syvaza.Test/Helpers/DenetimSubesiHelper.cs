/*
 * Builds DenetimSubesiRequest objects for tests and checks that a response DTO or a stored
 * DenetimSubesi entity holds the same values. GetDenetimSubesiRequest sets preset scalar values
 * and takes GrupUid and DenetimUid from the caller or generates them. AssertDenetimSubesiDto adds
 * a Uid check on top of the update checks, and AssertDenetimSubesi compares the entity including
 * its Uid.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class DenetimSubesiHelper
    {
        /// <summary>
        /// Koordinator starts true and UyeSayisi 1; the request Uid is a new Guid string on each
        /// call.
        /// </summary>
        public static DenetimSubesiRequest GetDenetimSubesiRequest(string grupUid = "", string denetimUid = "")
        {
            var request = new DenetimSubesiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),

                Guncelleyen = 1,
                Aktif = true,
                Ad = "Denetim Subesi Adı",
                Aciklama = "Denetim Subesi Açıklama",
                Koordinator = true,
                UyeSayisi = 1,

                // Customized properties
                GrupUid = grupUid,
                DenetimUid = denetimUid
            };

            // Each caller uid stays unless IsNotUid returns true for it, in which case a fresh
            // Guid string replaces it.
            if (grupUid.IsNotUid())
            {
                request.GrupUid = Guid.NewGuid().ToNoDashString();
            }

            if (denetimUid.IsNotUid())
            {
                request.DenetimUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; Uid and all other fields keep their type defaults.
        /// </summary>
        public static DenetimSubesiRequest GetDenetimSubeleriRequest()
        {
            var request = new DenetimSubesiRequest
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// For a create response: runs the shared checks, then requires the request Uid to come
        /// back unchanged.
        /// </summary>
        public static void AssertDenetimSubesiDto(DenetimSubesiResponse response, DenetimSubesiRequest request)
        {
            AssertDenetimSubesiDtoForUpdate(response, request);

            // For create only
            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares Aktif, Ad, Aciklama, Koordinator and UyeSayisi but neither Uid nor GrupUid or
        /// DenetimUid.
        /// </summary>
        public static void AssertDenetimSubesiDtoForUpdate(DenetimSubesiResponse response, DenetimSubesiRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.DenetimSubesiDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Koordinator, response.Item.Koordinator);
            Assert.AreEqual(request.UyeSayisi, response.Item.UyeSayisi);
        }

        /// <summary>
        /// Same fields as the DTO check plus Uid; a null entity stops at the first assert.
        /// </summary>
        public static void AssertDenetimSubesi(DenetimSubesi entity, DenetimSubesiRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
            Assert.AreEqual(request.Koordinator, entity.Koordinator);
            Assert.AreEqual(request.UyeSayisi, entity.UyeSayisi);
        }
    }
}
