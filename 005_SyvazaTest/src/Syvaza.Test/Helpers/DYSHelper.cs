/*
 * Builds DYS approval requests for tests and checks what the service returns or stores against
 * them. GetDYSRequest fills fixed text fields, a fresh dashless Guid as Uid, and the two related
 * uids, each either taken from the caller or replaced by a new Guid. A test sends that request,
 * then passes the same object to AssertDYSOnayiDto for the response DTO or to AssertDYSOnayi for
 * the stored entity, so the checks compare each result directly against the values it was built
 * from.
 */
namespace Syvaza.Test.Helpers
{
    using Syvaza.Contract.Enumerations;
    using Syvaza.Contract.Models.Request;
    using Syvaza.Contract.Models.Response;
    using Syvaza.Core.Helpers;
    using Syvaza.Data.Entity;
    using NUnit.Framework;

    public static class DYSHelper
    {
        #region DYSOnayi

        /// <summary>
        /// Pass real uids to link the request to existing records; a value that fails IsNotUid is
        /// swapped for its own fresh Guid.
        /// </summary>
        public static DYSRequest GetDYSRequest(string dosyaSorumlusuUid = "", string onaylanacakUid = "")
        {
            var request = new DYSRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,
                Aciklama = "DYS Açıklaması",
                OnayTipiId = OnayTipi.Basvuru.Value,

                DosyaSorumlusuUid = dosyaSorumlusuUid,
                OnaylanacakUid = onaylanacakUid,

                BelgeNumarasi = "29042015",
                Laboratuvar = "Test laboratuvarı"
            };

            // The check runs after the initializer, so a value the caller passed is kept unless
            // IsNotUid holds for it.
            if (dosyaSorumlusuUid.IsNotUid())
            {
                request.DosyaSorumlusuUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }

            if (onaylanacakUid.IsNotUid())
            {
                request.OnaylanacakUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// Checking Item for null first turns a missing item into an assertion failure rather than
        /// a null reference on the next lines. Pass false for isAssertRelatedEntities to skip the
        /// two related uid comparisons.
        /// </summary>
        public static void AssertDYSOnayiDto(DYSResponse response, DYSRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.DYSDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.DosyaSorumlusuUid, response.Item.DosyaSorumlusuUid);
                Assert.AreEqual(request.OnaylanacakUid, response.Item.OnaylanacakUid);
            }
        }

        /// <summary>
        /// Unlike the DTO check, this one always compares both related uids.
        /// </summary>
        public static void AssertDYSOnayi(DYSOnayi entity, DYSRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);

            Assert.AreEqual(request.DosyaSorumlusuUid, entity.DosyaSorumlusuUid);
            Assert.AreEqual(request.OnaylanacakUid, entity.OnaylanacakUid);
        }

        #endregion
    }
}
