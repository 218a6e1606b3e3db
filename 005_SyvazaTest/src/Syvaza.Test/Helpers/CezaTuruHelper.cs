/*
 * Creates CezaTuruRequest objects for tests and checks CezaTuruResponse items and CezaTuru
 * entities against them. GetCezaTuruRequest fixes Puan at 100 and CezaSonucuTuruId at
 * CezaTurleri.BelgeAski. It gives CezaKonusuUid a fresh GUID string when StringHelper.IsNotUid
 * returns true for the argument. UpdateCezaTuruRequest then changes the result type, names and
 * konu uid, so a following update can be compared with AssertCezaTuruDtoforUpdate or
 * AssertCezaTuru.
 */
using System;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class CezaTuruHelper
    {

        public static CezaTuruRequest GetCezaTuruRequest(string cezaKonusuUid = "")
        {
            var request = new CezaTuruRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Ad = "CezaPuanı Adı",
                Aciklama = "CezaPuanı Açıklama",
                Puan = 100,
                CezaSonucuTuruId = CezaTurleri.BelgeAski.Value,
                CezaKonusuUid = cezaKonusuUid
            };

            // This check runs after the initializer, so an argument for which IsNotUid returns
            // false stays as the CezaKonusuUid.
            if (StringHelper.IsNotUid(cezaKonusuUid))
            {
                request.CezaKonusuUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen = 1. Uid and the other properties keep their defaults.
        /// </summary>
        public static CezaTuruRequest GetCezaTurleriRequest()
        {
            var request = new CezaTuruRequest()
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// Runs the field checks first, then adds the Uid comparison.
        /// </summary>
        public static void AssertCezaTuruDto(CezaTuruResponse response, CezaTuruRequest request)
        {
            AssertCezaTuruDtoforUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares Aktif, Ad, Aciklama, Puan and CezaSonucuTuruId but not CezaKonusuUid. Only
        /// AssertCezaTuru compares that uid.
        /// </summary>
        public static void AssertCezaTuruDtoforUpdate(CezaTuruResponse response, CezaTuruRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<CezaTuruDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Puan, response.Item.Puan);
            Assert.AreEqual(request.CezaSonucuTuruId, response.Item.CezaSonucuTuruId);
        }

        public static void AssertCezaTuru(CezaTuru entity, CezaTuruRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Ad, entity.Ad);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
            Assert.AreEqual(request.Puan, entity.Puan);
            Assert.AreEqual(request.CezaSonucuTuruId, entity.CezaSonucuTuruId);
            Assert.AreEqual(request.CezaKonusuUid, entity.CezaKonusuUid);

        }

        /// <summary>
        /// Puan stays at 100, the factory value, while CezaSonucuTuruId moves from BelgeAski to
        /// BelgeIptal and CezaKonusuUid gets a new GUID string. Uid and Aktif are left as they
        /// were.
        /// </summary>
        public static void UpdateCezaTuruRequest(CezaTuruRequest request)
        {
            request.Ad = "Adı Update";
            request.Aciklama = "Açıklama Update";
            request.Puan = 100;
            request.CezaSonucuTuruId = CezaTurleri.BelgeIptal.Value;
            request.CezaKonusuUid = StringHelper.ToNoDashString(System.Guid.NewGuid());

        }
    }
}
