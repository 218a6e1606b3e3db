/*
 * Builds scope (Kapsam) requests for tests and compares a response DTO or a stored entity, field
 * by field, with the request that produced them. GetKapsamRequest gives a fresh dashless Guid as
 * Uid, fixed Ad and Aciklama, and Aktif true.
 */
namespace Syvaza.Test.Helpers
{
    using Syvaza.Contract.Models.Request;
    using Syvaza.Contract.Models.Response;
    using Syvaza.Core.Helpers;
    using Syvaza.Data.Entity;
    using NUnit.Framework;

    public static class KapsamHelper
    {
        public static KapsamRequest GetKapsamRequest(string mevzuatUid = "")
        {
            var request = new KapsamRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Ad = "Test Ad", 
                Aciklama = "Test Açıklama", 
            };

            if (mevzuatUid.IsNotUid())
            {
            }

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; Uid and every other field keep their defaults.
        /// </summary>
        public static KapsamRequest GetKapsamlarRequest()
        {
            var request = new KapsamRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        /// <summary>
        /// Runs the comparison that leaves out Uid first, then adds the Uid check. An update test
        /// can call AssertKapsamDtoForUpdate alone.
        /// </summary>
        public static void AssertKapsamDto(KapsamResponse response, KapsamRequest request)
        {
            AssertKapsamDtoForUpdate(response, request);
            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        public static void AssertKapsamDtoForUpdate(KapsamResponse response, KapsamRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.KapsamDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
        }

        /// <summary>
        /// Compares the same fields as the DTO checks, read from the entity instead.
        /// </summary>
        public static void AssertKapsam(Kapsam entity, KapsamRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
        }
    }
}
