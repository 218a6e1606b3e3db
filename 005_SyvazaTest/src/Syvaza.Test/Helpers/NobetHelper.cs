/*
 * Creates NobetRequest objects for tests and checks a NobetResponse DTO or a Nobet entity against
 * them. GetNobetRequest uses the given user identifier, or a fresh one when IsNotUid rejects it.
 * It also sets a start date one day ahead and an end date two days ahead. The assertion methods
 * compare those values, and UpdateNobetRequest reassigns them before an update check.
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
    public static class NobetHelper
    {
        public static NobetRequest GetNobetRequest(string kullaniciUid = "")
        {
            // Both dates come from DateTime.Today, so they fall at midnight. With Today at day D,
            // the range runs from D+1 to D+2, one whole day in the future. The exact DateTime
            // comparisons later need the stored values to keep that time of day.
            var request = new NobetRequest
            {
                Guncelleyen = 1,
                Uid = Guid.NewGuid().ToNoDashString(),
                Aktif = true,

                Aciklama = "Test Açıklama",
                KullaniciUid = kullaniciUid,
                BaslangicTarihi = DateTime.Today.AddDays(1),
                BitisTarihi = DateTime.Today.AddDays(2)
            };

            // When IsNotUid returns true for the argument, it is replaced by a new Guid-based
            // value, so KullaniciUid is never left as the rejected input.
            if (kullaniciUid.IsNotUid())
            {
                request.KullaniciUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen; every other property keeps its default.
        /// </summary>
        public static NobetRequest GetNobetlerRequest()
        {
            var request = new NobetRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        public static void AssertNobetDto(NobetResponse response, NobetRequest request)
        {
            // The shared checks run first, so a null Item fails before its Uid is read.
            AssertNobetDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares Aktif, Aciklama and both dates as exact values.
        /// </summary>
        public static void AssertNobetDtoForUpdate(NobetResponse response, NobetRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf(typeof(Contract.Models.Dto.NobetDto), response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.BaslangicTarihi, response.Item.BaslangicTarihi);
            Assert.AreEqual(request.BitisTarihi, response.Item.BitisTarihi);
        }

        /// <summary>
        /// Also compares Uid and KullaniciUid on the stored entity.
        /// </summary>
        public static void AssertNobet(Nobet entity, NobetRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
            Assert.AreEqual(request.BaslangicTarihi, entity.BaslangicTarihi);
            Assert.AreEqual(request.BitisTarihi, entity.BitisTarihi);
            Assert.AreEqual(request.KullaniciUid, entity.KullaniciUid);
        }

        /// <summary>
        /// The dates are recomputed from the current Today, and KullaniciUid gets a new Guid-based
        /// value each call.
        /// </summary>
        public static void UpdateNobetRequest(NobetRequest request)
        {
            request.Aciklama = "Test Açıklama";
            request.BaslangicTarihi = DateTime.Today.AddDays(1);
            request.BitisTarihi = DateTime.Today.AddDays(2);
            request.KullaniciUid = Guid.NewGuid().ToNoDashString();
        }
    }
}
