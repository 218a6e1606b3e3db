/*
 * Test helpers for laboratories, their staff and their devices, grouped in three regions that
 * follow one pattern. A Get…Request method builds a request with a fresh dashless Guid as Uid and
 * fixed field values. For a related uid, it keeps the caller's value unless IsNotUid holds, in
 * which case a new Guid replaces it. A plural Get…Request method sets only Guncelleyen. An
 * Update…Request method overwrites fields in place on the caller's object. The Assert methods
 * compare a response DTO with the request, so a test can create, check, update, resend and check
 * again with one request object.
 */
namespace Syvaza.Test.Helpers
{
    using Syvaza.Contract.Models.Request;
    using Syvaza.Contract.Models.Response;
    using Syvaza.Core.Helpers;
    using System;
    using Syvaza.Contract.Enumerations;
    using NUnit.Framework;

    public static class LaboratuvarHelper
    {
        #region Labortauvar

        /// <summary>
        /// The dates are DateTime.Today, so both hold midnight with no time-of-day part when
        /// compared later. LaboratuvarTuruId is set from LaboratuvarTuru.Kamu.
        /// </summary>
        public static LaboratuvarRequest GetLaboratuvarRequest(string dosyaSorumlusuUid = "")
        {
            var request = new LaboratuvarRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,

                Ad = "Test Ad", 
                Aciklama = "Test Açıklama", 
                Aktif = true,

                AkreditasyonBelgeLinki = "Test",
                AkreditasyonNumarasi = "20150417",
                BelgeBaslangicTarihi = DateTime.Today,
                BelgeBitisTarihi = DateTime.Today,
                BasvuruNumarasi = "1",

                LaboratuvarTuruId = LaboratuvarTuru.Kamu.Value,

                DosyaSorumlusuUid = dosyaSorumlusuUid
            };

            // A caller-supplied DosyaSorumlusuUid survives only when IsNotUid does not hold for
            // it.
            if (dosyaSorumlusuUid.IsNotUid())
            {
                request.DosyaSorumlusuUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }
            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; Uid and every other field keep their defaults.
        /// </summary>
        public static LaboratuvarRequest GetLaboratuvarlarRequest()
        {
            var request = new LaboratuvarRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        /// <summary>
        /// Checks Item for null first, so a missing item fails as an assertion before any field is
        /// read. AreEqual on the DateTime fields needs an exact match down to the tick. Pass false
        /// for isAssertRelatedEntities to skip the DosyaSorumlusuUid comparison.
        /// </summary>
        public static void AssertLaboratuvarDto(LaboratuvarResponse response, LaboratuvarRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.LaboratuvarDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.AkreditasyonBelgeLinki, response.Item.AkreditasyonBelgeLinki);
            Assert.AreEqual(request.AkreditasyonBelgeStatusuId, response.Item.AkreditasyonBelgeStatusuId);
            Assert.AreEqual(request.AkreditasyonNumarasi, response.Item.AkreditasyonNumarasi);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.BelgeBaslangicTarihi, response.Item.BelgeBaslangicTarihi);
            Assert.AreEqual(request.BelgeBitisTarihi, response.Item.BelgeBitisTarihi);
            Assert.AreEqual(request.BasvuruNumarasi, response.Item.BasvuruNumarasi);
            Assert.AreEqual(request.LaboratuvarTuruId, response.Item.LaboratuvarTuruId);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.DosyaSorumlusuUid, response.Item.DosyaSorumlusuUid);
            }
        }

        /// <summary>
        /// Changes the text fields, dates, number and type on the caller's object in place. Uid and
        /// DosyaSorumlusuUid are left as they were, so AssertLaboratuvarDto can still match them
        /// after an update.
        /// </summary>
        public static void UpdateLaboratuvarRequest(LaboratuvarRequest request)
        {
            request.Aciklama = "Test açıklama";
            request.Ad = "Test ad";
            request.AkreditasyonBelgeLinki = "Test link";
            request.AkreditasyonNumarasi = "20150417";
            request.BelgeBaslangicTarihi = DateTime.Now;
            request.BelgeBitisTarihi = DateTime.Now;
            request.BasvuruNumarasi = "1";

            request.LaboratuvarTuruId = LaboratuvarTuru.Kamu.Value;
            request.LaboratuvarTuru = "2";
            request.LaboratuvarTuruId = LaboratuvarTuru.Ozel.Value;
        }

        #endregion

        #region LaboratuvarPersoneli

        /// <summary>
        /// LaboratuvarUid ties the staff member to a laboratory. If IsNotUid holds for the passed
        /// value, a fresh Guid is used instead.
        /// </summary>
        public static LaboratuvarPersoneliRequest GetLaboratuvarPersoneliRequest(string laboratuvarUid = "")
        {
            var request = new LaboratuvarPersoneliRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,

                Ad = "Personel Ad", 
                Aciklama = "Açıklama", 
                Soyad = "Soyad", 
                Email = "email@email.com", 

                LaboratuvarUid = laboratuvarUid
            };

            if (laboratuvarUid.IsNotUid())
            {
                request.LaboratuvarUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; Uid and every other field keep their defaults.
        /// </summary>
        public static LaboratuvarPersoneliRequest GetLaboratuvarPersonelleriRequest()
        {
            var request = new LaboratuvarPersoneliRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        /// <summary>
        /// Runs the comparison that leaves out Uid first, then adds the Uid check.
        /// </summary>
        public static void AssertLaboratuvarPersoneliDto(LaboratuvarPersoneliResponse response, LaboratuvarPersoneliRequest request)
        {
            AssertLaboratuvarPersoneliDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares only Ad, Aciklama, Soyad and Email. LaboratuvarUid is not checked here.
        /// </summary>
        public static void AssertLaboratuvarPersoneliDtoForUpdate(LaboratuvarPersoneliResponse response, LaboratuvarPersoneliRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.LaboratuvarPersoneliDto>(response.Item);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Soyad, response.Item.Soyad);
            Assert.AreEqual(request.Email, response.Item.Email);
        }

        /// <summary>
        /// Overwrites the four fields that AssertLaboratuvarPersoneliDtoForUpdate compares, so each
        /// change is verified after the update.
        /// </summary>
        public static void UpdateLaboratuvarPersoneliRequest(LaboratuvarPersoneliRequest request)
        {
            request.Ad = "Update Personel Ad";
            request.Aciklama = "Update Açıklaması";
            request.Soyad = "Update Soyad";
            request.Email = "updated@email.com";
        }

        #endregion

        #region LaboratuvarCihazi

        /// <summary>
        /// The usage period starts tomorrow and ends the day after (Today+1 to Today+2), so the
        /// start stays before the end. Because both values come from DateTime.Today, an exact
        /// equality check can match them.
        /// </summary>
        public static LaboratuvarCihaziRequest GetLaboratuvarCihaziRequest(string laboratuvarAdiUid = "")
        {
            var request = new LaboratuvarCihaziRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,

                Ad = "LaboratuvarCihazi Adı",
                Marka = "LaboratuvarCihazi Marka",
                SeriNo = "LaboratuvarCihazi Seri No",
                KullanimBaslangic = DateTime.Today.AddDays(1),
                KullanimBitis = DateTime.Today.AddDays(2),
                IrtibatKisisiMi = true,

                LaboratuvarUid = laboratuvarAdiUid
            };

            // Here the laboratory uid comes from the laboratuvarAdiUid parameter. A fresh Guid
            // replaces it when IsNotUid holds.
            if (laboratuvarAdiUid.IsNotUid())
            {
                request.LaboratuvarUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; Uid and every other field keep their defaults.
        /// </summary>
        public static LaboratuvarCihaziRequest GetLaboratuvarCihazlariRequest()
        {
            var request = new LaboratuvarCihaziRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        /// <summary>
        /// Runs the comparison that leaves out Uid first, then adds the Uid check.
        /// </summary>
        public static void AssertLaboratuvarCihaziDto(LaboratuvarCihaziResponse response, LaboratuvarCihaziRequest request)
        {
            AssertLaboratuvarCihaziDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// The two usage dates are compared exactly with AreEqual, including time of day.
        /// </summary>
        public static void AssertLaboratuvarCihaziDtoForUpdate(LaboratuvarCihaziResponse response, LaboratuvarCihaziRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.LaboratuvarCihaziDto>(response.Item);
            Assert.AreEqual(request.Ad, response.Item.Ad);
            Assert.AreEqual(request.Marka, response.Item.Marka);
            Assert.AreEqual(request.SeriNo, response.Item.SeriNo);
            Assert.AreEqual(request.KullanimBaslangic, response.Item.KullanimBaslangic);
            Assert.AreEqual(request.KullanimBitis, response.Item.KullanimBitis);
            Assert.AreEqual(request.IrtibatKisisiMi, response.Item.IrtibatKisisiMi);
        }

        /// <summary>
        /// Moves the usage window to Today+3 through Today+5, keeping start before end. It also
        /// gives the device a new LaboratuvarUid, which AssertLaboratuvarCihaziDtoForUpdate does
        /// not compare.
        /// </summary>
        public static void UpdateLaboratuvarCihaziRequest(LaboratuvarCihaziRequest request)
        {
            request.Ad = "LaboratuvarCihazi Ad Update";
            request.Marka = "LaboratuvarCihazi Marka Update";
            request.SeriNo = "LaboratuvarCihazi Seri No Update";
            request.KullanimBaslangic = DateTime.Today.AddDays(3);
            request.KullanimBitis = DateTime.Today.AddDays(5);
            request.IrtibatKisisiMi = true;

            request.LaboratuvarUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
        }

        #endregion
    }
}
