/*
 * Produces BasvuruYeterlikAdresBilgisiRequest address fixtures with fixed sample contact and
 * location values. It checks a BasvuruResponse field by field against such a request, and writes
 * the sample values onto an existing request. The factory takes no arguments and generates both
 * Uid and BasvuruUid at random.
 */
using System;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Models.Request;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class BasvuruYeterlikAdresBilgisiHelper
    {
        /// <summary>
        /// Uid and BasvuruUid are independent new dashless Guids, so each call yields a different
        /// BasvuruUid. Every other field is a constant, for example IlId 34 and IlceId 5.
        /// </summary>
        public static BasvuruYeterlikAdresBilgisiRequest GetBasvuruYeterlikAdresBilgisiRequest()
        {
            var request = new BasvuruYeterlikAdresBilgisiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                BasvuruUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aciklama = "Test açıklama",
                Aktif = true,
                Adres = "Üsküdar",
                Boylam = "25235",
                Enlem = "565666",
                Eposta = "test@test.com",
                Faks = "542145",
                IlId = 34,
                IlceId = 5,
                PostaKodu = "34205",
                Telefon = "02166161616",
                WebAdresi = "www.test.com"
            };

            return request;
        }

        public static BasvuruRequest GetBasvuruYeterlikAdresBilgileriRequest()
        {
            return new BasvuruRequest { Guncelleyen = 1 };
        }

        /// <summary>
        /// Only the two type checks guard response.Item. Every later line compares one request
        /// property, as expected, against the DTO property of the same name, as actual. BasvuruUid
        /// and Guncelleyen are not compared.
        /// </summary>
        public static void AssertBasvuruYeterlikAdresBilgisiDto(BasvuruResponse response,
                                                                    BasvuruYeterlikAdresBilgisiRequest request)
            {
                Assert.IsNotNull(response.Item);
                Assert.IsInstanceOf<BasvuruDto>(response.Item);

                Assert.AreEqual(request.Uid, response.Item.Uid);
                Assert.AreEqual(request.Aktif, response.Item.Aktif);
                Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
                Assert.AreEqual(request.Adres, response.Item.Adres);
                Assert.AreEqual(request.Boylam, response.Item.Boylam);
                Assert.AreEqual(request.Enlem, response.Item.Enlem);
                Assert.AreEqual(request.Eposta, response.Item.Eposta);
                Assert.AreEqual(request.BelgeNumarasi, response.Item.BelgeNumarasi);
                Assert.AreEqual(request.Faks, response.Item.Faks);
                Assert.AreEqual(request.IlId, response.Item.IlId);
                Assert.AreEqual(request.IlceId, response.Item.IlceId);
                Assert.AreEqual(request.PostaKodu, response.Item.PostaKodu);
                Assert.AreEqual(request.Telefon, response.Item.Telefon);
                Assert.AreEqual(request.WebAdresi, response.Item.WebAdresi);
            }

        /// <summary>
        /// Writes back the same constants the factory uses, so a request from
        /// GetBasvuruYeterlikAdresBilgisiRequest keeps identical field values. Uid and BasvuruUid
        /// are not touched.
        /// </summary>
        public static void UpdateBasvuruYeterlikAdresBilgisiRequest(BasvuruYeterlikAdresBilgisiRequest request)
        {
            request.Guncelleyen = 1;
            request.Aciklama = "Test açıklama";
            request.Aktif = true;
            request.Adres = "Üsküdar";
            request.Boylam = "25235";
            request.Enlem = "565666";
            request.Eposta = "test@test.com";
            request.Faks = "542145";
            request.IlId = 34;
            request.IlceId = 5;
            request.PostaKodu = "34205";
            request.Telefon = "02166161616";
            request.WebAdresi = "www.test.com";
        }
    }
}
