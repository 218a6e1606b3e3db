/*
 * Builds requests and asserts for tests of three related records: Grup, GrupRolleri linking a Grup
 * to a rol, and GrupKullanicilari linking a Grup to a kullanici. Each Get method returns a request
 * with a new Guid Uid and preset texts, and the two link requests fill GrupUid and RolUid or
 * KullaniciUid from the caller or generate them. Each Update method changes Aktif or the texts in
 * place so a follow-up assert can see the new values.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class GrupHelper
    {
        /// <summary>
        /// Both Ad and Aciklama are "Test", so GetGrupRequest values alone cannot show which field
        /// a response mapped where.
        /// </summary>
        public static GrupRequest GetGrupRequest()
        {
            var request = new GrupRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),

                Guncelleyen = 1,
                Ad = "Test",
                Aciklama = "Test",
            };

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; Uid and all other fields keep their type defaults.
        /// </summary>
        public static GrupRequest GetGruplarRequest()
        {
            var request = new GrupRequest
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// Besides matching texts, the response must carry a non-null GuncellemeTarihi, and the
        /// request Uid is not compared.
        /// </summary>
        public static void AssertGrupDto(GrupResponse response, GrupRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.GrupDto>(response.Item);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.IsNotNull(response.Item.GuncellemeTarihi);
        }

        /// <summary>
        /// Gives Ad and Aciklama values that differ from each other and from the create values.
        /// </summary>
        public static void UpdateGrupRequest(GrupRequest request)
        {
            request.Ad = "Updated Test Ad";
            request.Aciklama = "Updated Test Aciklama";
        }

        /// <summary>
        /// grupUid defaults to an empty string but rolUid to null; both pass through the same
        /// IsNotUid check.
        /// </summary>
        public static GrupRolleriRequest GetGrupRolleriRequest(string grupUid = "", string rolUid = null)
        {
            var request = new GrupRolleriRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),

                Guncelleyen = 1,
                Aktif = true,
                Aciklama = "Test açıklama grup rolleri",

                // Customized properties
                GrupUid = grupUid,
                RolUid = rolUid,
            };

            // A caller uid stays unless IsNotUid returns true for it, in which case a fresh Guid
            // string replaces it.
            if (grupUid.IsNotUid())
            {
                request.GrupUid = Guid.NewGuid().ToNoDashString();
            }

            if (rolUid.IsNotUid())
            {
                request.RolUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Compares Uid as well, so it fits responses that keep the request Uid; with
        /// isAssertRelatedEntities false, GrupUid and RolUid are not checked.
        /// </summary>
        public static void AssertGrupRolleriDto(GrupRolleriResponse response, GrupRolleriRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.GrupRolleriDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.GrupUid, response.Item.GrupUid);
                Assert.AreEqual(request.RolUid, response.Item.RolUid);
            }
        }

        /// <summary>
        /// Aktif goes from true to false, and Aciklama gets a new text.
        /// </summary>
        public static void UpdateGrupRolleriRequest(GrupRolleriRequest request)
        {
            request.Aktif = false;
            request.Aciklama = "Updated Test Aciklama";
        }

        /// <summary>
        /// Both uid parameters default to null; the Aciklama text matches the one used for
        /// GrupRolleri requests.
        /// </summary>
        public static GrupKullanicilariRequest GetGrupKullanicilariRequest(string grupUid = null, string kullaniciUid = null)
        {
            var request = new GrupKullanicilariRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),

                Guncelleyen = 1,
                Aktif = true,
                Aciklama = "Test açıklama grup rolleri",

                // Customized properties
                GrupUid = grupUid,
                KullaniciUid = kullaniciUid,
            };

            // The same keep-or-generate rule applies to GrupUid and KullaniciUid.
            if (grupUid.IsNotUid())
            {
                request.GrupUid = Guid.NewGuid().ToNoDashString();
            }

            if (kullaniciUid.IsNotUid())
            {
                request.KullaniciUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// For a create response: runs the update checks, then requires the response Uid to equal
        /// the request Uid.
        /// </summary>
        public static void AssertGrupKullanicilariDto(GrupKullanicilariResponse response, GrupKullanicilariRequest request)
        {
            AssertGrupKullanicilariDtoForUpdate(response, request);

            // For create only
            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares only Aciklama and Aktif; GrupUid and KullaniciUid are never checked here.
        /// </summary>
        public static void AssertGrupKullanicilariDtoForUpdate(GrupKullanicilariResponse response, GrupKullanicilariRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.GrupKullanicilariDto>(response.Item);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
        }

        /// <summary>
        /// Aktif goes from true to false, and Aciklama gets a new text.
        /// </summary>
        public static void UpdateGrupKullanicilariRequest(GrupKullanicilariRequest request)
        {
            request.Aktif = false;
            request.Aciklama = "Updated Test Aciklama";
        }
    }
}
