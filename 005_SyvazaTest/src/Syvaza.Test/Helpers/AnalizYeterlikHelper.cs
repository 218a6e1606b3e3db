/*
 * Creates AnalizYeterlik requests for tests, asserts that a response DTO reflects one, and edits a
 * request in place for update scenarios. A create request can be tied to an existing laboratory
 * through its uid. The DTO check compares only AnalizKayitNumarasi, AnalizTarihi and Aktif.
 */
using System;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class AnalizYeterlikHelper
    {
        public static AnalizYeterlikRequest GetAnalizYeterlikRequest(string laboratuvarUid = "")
        {
            var analizYeterlikRequest = new AnalizYeterlikRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                AnalizTarihi = DateTime.Today,
                AnalizKayitNumarasi = "Test Numara",
                ZorunluYeterlikStatusuId = ZorunluYeterlikStatusu.BasariliDegerlendirildi.Value,
                LaboratuvarUid = laboratuvarUid
            };

            // If StringHelper.IsNotUid flags laboratuvarUid, a new dashless Guid string takes its
            // place.
            if (StringHelper.IsNotUid(laboratuvarUid)) analizYeterlikRequest.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());

            return analizYeterlikRequest;
        }

        public static AnalizYeterlikRequest GetAnalizYeterliklerRequest()
        {
            return new AnalizYeterlikRequest
            {
                Guncelleyen = 1
            };
        }

        public static void AssertAnalizYeterlikDto(AnalizYeterlikResponse response, AnalizYeterlikRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<AnalizYeterlikDto>(response.Item);

            Assert.AreEqual(request.AnalizKayitNumarasi, response.Item.AnalizKayitNumarasi);
            Assert.AreEqual(request.AnalizTarihi, response.Item.AnalizTarihi);

            Assert.AreEqual(request.Aktif, response.Item.Aktif);
        }

        /// <summary>
        /// Switches ZorunluYeterlikStatusuId from BasariliDegerlendirildi to
        /// BasarisizDegerlendirildi and sets Laboratuvar to new text. AnalizKayitNumarasi and
        /// AnalizTarihi are reset to the same values the create helper uses. Uid and LaboratuvarUid
        /// keep their earlier values.
        /// </summary>
        public static void UpdateAnalizYeterlikRequest(AnalizYeterlikRequest request)
        {
            request.Guncelleyen = 1;
            request.AnalizKayitNumarasi = "Test Numara";
            request.AnalizTarihi = DateTime.Today;
            request.Laboratuvar = "Updated Test Ad";
            request.ZorunluYeterlikStatusuId = ZorunluYeterlikStatusu.BasarisizDegerlendirildi.Value;
        }
    }
}
