/*
 * Builds and checks requests for a laboratory device attached to a proficiency Basvuru. The Get
 * method produces a device request with its own Uid and a separate BasvuruUid. The Assert method
 * checks the returned Basvuru item. The Update method changes the text fields on the same instance
 * before it is sent again.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class BasvuruYeterlikLaboratuvarCihaziHelper
    {
        public static BasvuruYeterlikLaboratuvarCihaziRequest GetBasvuruYeterlikLaboratuvarCihaziRequest()
        {
            // Uid and BasvuruUid come from two separate Guid.NewGuid calls, so they never match.
            // KullanimBaslangic and KullanimBitis each read DateTime.Now separately and can differ
            // by a few ticks.
            var request = new BasvuruYeterlikLaboratuvarCihaziRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                BasvuruUid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Ad = "Cihaz Adi",
                KullanimBaslangic = DateTime.Now,
                KullanimBitis = DateTime.Now,
                Marka = "Test Marka",
                SeriNo = "159753",
            };
            return request;
        }

        public static BasvuruRequest GetBasvuruYeterlikLaboratuvarCihazlariRequest()
        {
            // Carries only Guncelleyen = 1, and every other member of the BasvuruRequest keeps its
            // default.
            var request = new BasvuruRequest
            {
                Guncelleyen = 1,
            };
            return request;
        }

        /// <summary>
        /// The request argument is not read here. The test fails only if the item is null, is not a
        /// BasvuruDto, or has a null IsbirligiParametreleri.
        /// </summary>
        public static void AssertBasvuruYeterlikLaboratuvarCihaziDto(BasvuruResponse response, BasvuruYeterlikLaboratuvarCihaziRequest request)
        {
            var dto = response.Item;
            Assert.IsNotNull(dto);
            Assert.IsInstanceOf<BasvuruDto>(dto);
            Assert.IsNotNull(dto.IsbirligiParametreleri);
        }

        /// <summary>
        /// Ad, Marka and SeriNo get new values, for example SeriNo goes from "159753" to
        /// "159753212", and both usage dates are read again from DateTime.Now. Uid and BasvuruUid
        /// stay as they were.
        /// </summary>
        public static void UpdateBasvuruYeterlikLaboratuvarCihaziRequest(BasvuruYeterlikLaboratuvarCihaziRequest request)
        {
            request.Guncelleyen = 1;
            request.Aktif = true;
            request.Ad = "Cihaz Adi update";
            request.KullanimBaslangic = DateTime.Now;
            request.KullanimBitis = DateTime.Now;
            request.Marka = "Test Marka update";
            request.SeriNo = "159753212";
        }
    }
}
