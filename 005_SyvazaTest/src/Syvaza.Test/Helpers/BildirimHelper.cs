/*
 * Builds BildirimRequest objects for tests and checks a BildirimResponse against the request it
 * came from. A test takes the request from GetBildirimRequest, may mutate it with
 * UpdateBildirimRequest, and passes the same instance to AssertBildirimDto, so the expected values
 * are whatever the request holds at that moment. No state is shared between calls, and each build
 * generates new identifiers.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class BildirimHelper
    {
        #region Bildirim methods

        /// <summary>
        /// Each call yields new Uid and KayitUid values. KullaniciUid keeps the argument unless
        /// IsNotUid returns true for it, in which case a newly generated identifier replaces it.
        /// </summary>
        public static BildirimRequest GetBildirimRequest(string kullaniciUid = "")
        {
            var BildirimRequest = new BildirimRequest()
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                KayitUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aktif = true,

                BildirimTuruId = BildirimTuru.BasvuruYapildi.Value,
                Okundu = true,
                KullaniciUid = kullaniciUid
            };

            if (kullaniciUid.IsNotUid())
                BildirimRequest.KullaniciUid = Guid.NewGuid().ToNoDashString();

            return BildirimRequest;
        }

        public static BildirimRequest GetBildirimlerRequest()
        {
            var request = new BildirimRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        /// <summary>
        /// Passing false skips only the KullaniciUid comparison. The null check, the BildirimDto
        /// type check and the five field comparisons always run.
        /// </summary>
        public static void AssertBildirimDto(BildirimResponse response, BildirimRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.BildirimDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.KayitUid, response.Item.KayitUid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.BildirimTuruId, response.Item.BildirimTuruId);
            Assert.AreEqual(request.Okundu, response.Item.Okundu);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.KullaniciUid, response.Item.KullaniciUid);
            }
        }

        /// <summary>
        /// Mutates the request in place. It flips Okundu from the true set by GetBildirimRequest to
        /// false and sets OkunmaZamani, which the builder leaves unset. Uid and KayitUid are left
        /// unchanged.
        /// </summary>
        public static void UpdateBildirimRequest(BildirimRequest request)
        {
            request.Guncelleyen = 1;
            request.BildirimTuruId = BildirimTuru.BasvuruGuncellendi.Value;
            request.OkunmaZamani = DateTime.Now;
            request.Okundu = false;
        }
        #endregion
    }
}
