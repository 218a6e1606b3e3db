/*
 * Builds and checks requests for the general-information part of a proficiency Basvuru.
 * GetBasvuruYeterlikGenelBilgilerRequest fills every field the Assert method later reads. A
 * response item is then checked field by field against that request.
 * UpdateBasvuruYeterlikGenelBilgilerRequest rewrites those fields on the same instance, keeping
 * its Uid, so a second send updates the same record. The other Get method returns a BasvuruRequest
 * that carries only the updating user.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class BasvuruYeterlikGenelBilgilerHelper
    {
        /// <summary>
        /// Uid is a new dashless Guid on each call. LaboratuvarTuruId takes the Value of the
        /// LaboratuvarTuru.Ozel member, so that id follows the enumeration class and not a literal
        /// number.
        /// </summary>
        public static BasvuruYeterlikGenelBilgilerRequest GetBasvuruYeterlikGenelBilgilerRequest()
        {
            var request = new BasvuruYeterlikGenelBilgilerRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aciklama = "Test açıklama",
                Aktif = true,
                AkreditasyonBelgeLinki = "Test link",
                AkreditasyonNumarasi = "1",
                BasvuruTarihi = DateTime.Today,
                BelgeNumarasi = "Y-06/0/2015",
                LaboratuvarAdi = "Test Laboratuvarı",
                LaboratuvarTuruId = LaboratuvarTuru.Ozel.Value,
            };
            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set to 1, and every other member of the BasvuruRequest keeps its
        /// default.
        /// </summary>
        public static BasvuruRequest GetBasvuruYeterlikGenelBilgileriRequest()
        {
            var request = new BasvuruRequest
            {
                Guncelleyen = 1,
            };
            return request;
        }

        /// <summary>
        /// Fails the test at the first field where the response item differs from the request. Both
        /// objects must therefore come from the same Get or Update call.
        /// </summary>
        public static void AssertBasvuruYeterlikGenelBilgilerDto(BasvuruResponse response, BasvuruYeterlikGenelBilgilerRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<BasvuruDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.AkreditasyonBelgeLinki, response.Item.AkreditasyonBelgeLinki);
            Assert.AreEqual(request.AkreditasyonBelgeStatusuId, response.Item.AkreditasyonBelgeStatusuId);
            Assert.AreEqual(request.AkreditasyonNumarasi, response.Item.AkreditasyonNumarasi);
            // This is exact DateTime equality, and the request holds DateTime.Today, a midnight
            // value. The stored date must come back with the same ticks.
            Assert.AreEqual(request.BasvuruTarihi, response.Item.BasvuruTarihi);
            Assert.AreEqual(request.BelgeNumarasi, response.Item.BelgeNumarasi);
            // The request's LaboratuvarAdi is compared with the item's Laboratuvar property,
            // because the two models name this field differently.
            Assert.AreEqual(request.LaboratuvarAdi, response.Item.Laboratuvar);
            Assert.AreEqual(request.LaboratuvarTuruId, response.Item.LaboratuvarTuruId);
        }

        /// <summary>
        /// Every value matches the Get method except LaboratuvarAdi ("Test Laboratuvar" against
        /// "Test Laboratuvarı"). That one field is the visible change after an update.
        /// </summary>
        public static void UpdateBasvuruYeterlikGenelBilgilerRequest(BasvuruYeterlikGenelBilgilerRequest request)
        {
            request.Guncelleyen = 1;
            request.Aciklama = "Test açıklama";
            request.Aktif = true;
            request.AkreditasyonBelgeLinki = "Test link";
            request.AkreditasyonNumarasi = "1";
            request.BasvuruTarihi = DateTime.Today;
            request.BelgeNumarasi = "Y-06/0/2015";
            request.LaboratuvarAdi = "Test Laboratuvar";
            request.LaboratuvarTuruId = LaboratuvarTuru.Ozel.Value;
        }
    }
}
