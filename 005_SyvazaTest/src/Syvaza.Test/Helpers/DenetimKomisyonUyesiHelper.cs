/*
 * Builds DenetimKomisyonUyesiRequest objects for tests and asserts that responses and stored
 * entities match them. The create request links to other records through KomisyonUyesiUid,
 * DenetimSubesiUid and DenetimUid, each taken from the caller or generated. Both DTO asserts can
 * skip those link checks through isAssertRelatedEntities. UpdateDenetimKomisyonUyesiRequest flips
 * Koordinator from false to true, the one value an update assert can see change.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    /// <summary>
    /// Unlike the other helper classes here it is not declared static, though every member it has
    /// is static.
    /// </summary>
    public class DenetimKomisyonUyesiHelper
    {
        /// <summary>
        /// Aktif starts true and Koordinator false; the request Uid is a new Guid string on each
        /// call.
        /// </summary>
        public static DenetimKomisyonUyesiRequest GetDenetimKomisyonUyesiRequest(string komisyonUyesiUid = "", string denetimSubesiUid = "", string denetimUid = "")
        {
            var request = new DenetimKomisyonUyesiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),

                Guncelleyen = 1,
                Aktif = true,
                Koordinator = false,

                // Customized properties
                KomisyonUyesiUid = komisyonUyesiUid,
                DenetimSubesiUid = denetimSubesiUid,
                DenetimUid = denetimUid,
            };

            // A caller's uid stays unless IsNotUid returns true for it, in which case a fresh Guid
            // string takes its place.
            if (komisyonUyesiUid.IsNotUid())
            {
                request.KomisyonUyesiUid = Guid.NewGuid().ToNoDashString();
            }

            if (denetimSubesiUid.IsNotUid())
            {
                request.DenetimSubesiUid = Guid.NewGuid().ToNoDashString();
            }

            if (denetimUid.IsNotUid())
            {
                request.DenetimUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; all other fields keep their type defaults.
        /// </summary>
        public static DenetimKomisyonUyesiRequest GetDenetimKomisyonUyeleriRequest()
        {
            var request = new DenetimKomisyonUyesiRequest
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// For a create response: passes isAssertRelatedEntities on, then also requires the
        /// response Uid to match the request Uid.
        /// </summary>
        public static void AssertDenetimKomisyonUyesiDto(DenetimKomisyonUyesiResponse response, DenetimKomisyonUyesiRequest request, bool isAssertRelatedEntities = true)
        {
            AssertDenetimKomisyonUyesiDtoForUpdate(response, request, isAssertRelatedEntities);

            // For create only
            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        public static void AssertDenetimKomisyonUyesiDtoForUpdate(DenetimKomisyonUyesiResponse response, DenetimKomisyonUyesiRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.DenetimKomisyonUyesiDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Koordinator, response.Item.Koordinator);

            // With false, only Aktif and Koordinator are compared, and the three link uids in the
            // response are not checked.
            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.KomisyonUyesiUid, response.Item.KomisyonUyesiUid);
                Assert.AreEqual(request.DenetimSubesiUid, response.Item.DenetimSubesiUid);
                Assert.AreEqual(request.DenetimUid, response.Item.DenetimUid);
            }
        }

        /// <summary>
        /// Checks Uid, Aktif and Koordinator only; the link uids are not compared against the
        /// entity.
        /// </summary>
        public static void AssertDenetimKomisyonUyesi(DenetimKomisyonUyesi entity, DenetimKomisyonUyesiRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Koordinator, entity.Koordinator);
        }

        /// <summary>
        /// Koordinator starts false in GetDenetimKomisyonUyesiRequest, so after this call an update
        /// assert expects true.
        /// </summary>
        public static void UpdateDenetimKomisyonUyesiRequest(DenetimKomisyonUyesiRequest request)
        {
            request.Koordinator = true;
        }
    }
}
