/*
 * Builds DenetimRequest objects for tests and checks that a create or update response, or a stored
 * Denetim entity, carries the values of the request that produced it. GetDenetimRequest fills the
 * scalar fields with preset values and gives each related uid either the caller's value or a new
 * Guid string, so a test can link the request to records it made earlier. AssertDenetimDto runs
 * the shared field checks and then adds the Uid comparison that suits a create. After
 * UpdateDenetimRequest changes a request in place, AssertDenetimDtoForUpdate is the matching
 * check.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class DenetimHelper
    {
        /// <summary>
        /// The request Uid is a new Guid string on every call, so requests built by separate calls
        /// do not share a Uid; the four optional uids default to an empty string.
        /// </summary>
        public static DenetimRequest GetDenetimRequest(string denetimUid = "", string dosyaSorumlusuUid = "", string laboratuvarUid = "", string laboratuvarPersoneliUid = "")
        {
            // All four dates are DateTime.Today, so start and end fall on the same day, and the
            // lookup ids come from the DenetimNedeni, IncelemeDenetimStatusu and IncelemeNedeni
            // enumerations.
            var request = new DenetimRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),

                Guncelleyen = 1,
                Aciklama = "Açıklama",
                Aktif = true,
                BasvuruNumarasi = "123",
                DenetimNumarasi = "456",
                DenetimBaslangicTarihi = DateTime.Today,
                DenetimBitisTarihi = DateTime.Today,
                HedeflenenBaslangicTarihi = DateTime.Today,
                HedeflenenBitisTarihi = DateTime.Today,
                DenetimNedeniId = DenetimNedeni.Ani.Value,
                IncelemeDenetimStatusuId = IncelemeDenetimStatusu.DenetimTarihiBelirlendi.Value,
                IncelemeNedeniId = IncelemeNedeni.BelgeYenileme.Value,
                IlId = 2,
                DenetimMi = true,
                YerindeIncelemeMi = true,

                // Customized properties
                DenetimUid = denetimUid,
                DosyaSorumlusuUid = dosyaSorumlusuUid,
                LaboratuvarUid = laboratuvarUid,
                LaboratuvarPersoneliUid = laboratuvarPersoneliUid,
            };

            // A caller's uid stays only when IsNotUid returns false for it; otherwise a fresh Guid
            // string replaces it, so the related uid fields still get a value when the caller
            // passes nothing usable.
            if (denetimUid.IsNotUid())
            {
                request.DenetimUid = Guid.NewGuid().ToNoDashString();
            }

            if (dosyaSorumlusuUid.IsNotUid())
            {
                request.DosyaSorumlusuUid = Guid.NewGuid().ToNoDashString();
            }

            if (laboratuvarUid.IsNotUid())
            {
                request.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            }

            if (laboratuvarPersoneliUid.IsNotUid())
            {
                request.LaboratuvarPersoneliUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; Uid and every other field keep their type defaults.
        /// </summary>
        public static DenetimRequest GetDenetimlerRequest()
        {
            var request = new DenetimRequest
            {
                Guncelleyen = 1,
            };

            return request;
        }

        /// <summary>
        /// For a create response: after the shared checks it also requires the response Uid to
        /// equal the request Uid.
        /// </summary>
        public static void AssertDenetimDto(DenetimResponse response, DenetimRequest request)
        {
            AssertDenetimDtoForUpdate(response, request);

            // For create only
            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares the flags, texts and four dates but no uids; a null Item fails the first assert
        /// before any property of it is read.
        /// </summary>
        public static void AssertDenetimDtoForUpdate(DenetimResponse response, DenetimRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.DenetimDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.BasvuruNumarasi, response.Item.BasvuruNumarasi);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.DenetimMi, response.Item.DenetimMi);
            Assert.AreEqual(request.YerindeIncelemeMi, response.Item.YerindeIncelemeMi);
            Assert.AreEqual(request.HedeflenenBaslangicTarihi, response.Item.HedeflenenBaslangicTarihi);
            Assert.AreEqual(request.HedeflenenBitisTarihi, response.Item.HedeflenenBitisTarihi);
            Assert.AreEqual(request.DenetimBaslangicTarihi, response.Item.DenetimBaslangicTarihi);
            Assert.AreEqual(request.DenetimBitisTarihi, response.Item.DenetimBitisTarihi);
        }

        /// <summary>
        /// Compares the stored entity with the request, including Uid, DosyaSorumlusuUid and
        /// LaboratuvarUid; a null entity stops at the first assert.
        /// </summary>
        public static void AssertDenetim(Denetim entity, DenetimRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.BasvuruNumarasi, entity.BasvuruNumarasi);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
            Assert.AreEqual(request.YerindeIncelemeMi, entity.YerindeIncelemeMi);
            Assert.AreEqual(request.DenetimMi, entity.DenetimMi);
            Assert.AreEqual(request.HedeflenenBaslangicTarihi, entity.HedeflenenBaslangicTarihi);
            Assert.AreEqual(request.HedeflenenBitisTarihi, entity.HedeflenenBitisTarihi);
            Assert.AreEqual(request.DenetimBaslangicTarihi, entity.DenetimBaslangicTarihi);
            Assert.AreEqual(request.DenetimBitisTarihi, entity.DenetimBitisTarihi);
            Assert.AreEqual(request.DosyaSorumlusuUid, entity.DosyaSorumlusuUid);
            Assert.AreEqual(request.LaboratuvarUid, entity.LaboratuvarUid);            
        }

        /// <summary>
        /// Changes the request in place: DenetimMi and YerindeIncelemeMi become false and the three
        /// lookup ids move to other enumeration values, while the texts and dates get the same
        /// values GetDenetimRequest set.
        /// </summary>
        public static void UpdateDenetimRequest(DenetimRequest request)
        {
            request.Aciklama = "Açıklama";
            request.BasvuruNumarasi = "123";
            request.DenetimMi = false;
            request.DenetimNedeniId = DenetimNedeni.Sikayet.Value;
            request.IncelemeDenetimStatusuId = IncelemeDenetimStatusu.KomisyonUyeleriOlusturuluyor.Value;
            request.IncelemeNedeniId = IncelemeNedeni.AdresDegisikligi.Value;
            request.YerindeIncelemeMi = false;

            request.HedeflenenBaslangicTarihi = DateTime.Today;
            request.HedeflenenBitisTarihi = DateTime.Today;
            request.DenetimBaslangicTarihi = DateTime.Today;
            request.DenetimBitisTarihi = DateTime.Today;
        }
    }
}
