/*
 * Builds user (Kullanici) requests for tests, edits them in place for update tests, and asserts
 * that the response DTO or stored entity matches. A test creates a request with
 * GetKullaniciRequest, which gives a fresh dashless Guid as Uid and fixed contact fields, and
 * checks the result with AssertKullaniciDto. It can then call UpdateKullaniciRequest on the same
 * object, resend it, and check the result with AssertKullaniciDtoForUpdate.
 */
namespace Syvaza.Test.Helpers
{
    using Syvaza.Contract.Models.Request;
    using Syvaza.Contract.Models.Response;
    using Syvaza.Core.Helpers;
    using Syvaza.Data.Entity;
    using NUnit.Framework;

    public static class KullaniciHelper
    {
        #region Kullanici

        public static KullaniciRequest GetKullaniciRequest()
        {
            var request = new KullaniciRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,
                Ad = "Test",
                Aciklama = "Test", 
                Email = "Test@test.com",
                ActiveDirectoryId = "12",
                Departman = "test departman",
                Soyad = "test soyad",
                Telefon = "12312312312",
                Unvan = "test"
            };

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; Uid and every other field keep their defaults.
        /// </summary>
        public static KullaniciRequest GetKullanicilarRequest()
        {
            var request = new KullaniciRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        /// <summary>
        /// Runs the comparison that leaves out Uid first, then adds the Uid check.
        /// </summary>
        public static void AssertKullaniciDto(KullaniciResponse response, KullaniciRequest request)
        {
            AssertKullaniciDtoForUpdate(response, request);
            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Besides matching every contact field, this requires GuncellemeTarihi to be non-null.
        /// GetKullaniciRequest and UpdateKullaniciRequest never set that value.
        /// </summary>
        public static void AssertKullaniciDtoForUpdate(KullaniciResponse response, KullaniciRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.KullaniciDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Email, response.Item.Email);
            Assert.AreEqual(request.ActiveDirectoryId, response.Item.ActiveDirectoryId);
            Assert.AreEqual(request.Departman, response.Item.Departman);
            Assert.AreEqual(request.Soyad, response.Item.Soyad);
            Assert.AreEqual(request.Telefon, response.Item.Telefon);
            Assert.AreEqual(request.Unvan, response.Item.Unvan);
            Assert.IsNotNull(response.Item.GuncellemeTarihi);
        }

        /// <summary>
        /// The entity check covers only Uid, Aktif, Ad and Aciklama. It does not cover the contact
        /// fields the DTO check compares.
        /// </summary>
        public static void AssertKullanici(Kullanici entity, KullaniciRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
        }

        /// <summary>
        /// Overwrites the name, contact and description fields on the caller's object and leaves
        /// Uid untouched. The same request can then drive an update and be passed to
        /// AssertKullaniciDtoForUpdate.
        /// </summary>
        public static void UpdateKullaniciRequest(KullaniciRequest request)
        {
            request.Ad = "Updated Test Ad";
            request.Soyad = "Updated Test Soyad";
            request.Email = "test@test.com";
            request.Telefon = "0000000000";
            request.Departman = "Test Departman";
            request.Unvan = "Test Ünvan";
            request.Aciklama = "Test Açıklama";
            request.ActiveDirectoryId = request.ActiveDirectoryId;
        }

        #endregion
    }
}
