/*
 * Supplies AnalizOlcum requests for tests and asserts that responses and entities mirror them.
 * GetAnalizOlcumRequest fills every field with fixed values and accepts optional Mevzuat, Kapsam
 * and Laboratuvar uids, so a test can link the measurement to records it has already created.
 * UpdateAnalizOlcumRequest edits an existing request in place before an update call, and
 * AssertAnalizOlcumDtoForUpdate checks the result. AssertAnalizOlcumDto adds a Uid check on top of
 * that, and AssertAnalizOlcum compares a stored entity field by field, including the linked uids.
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
    public static class AnalizOlcumHelper
    {
        public static AnalizOlcumRequest GetAnalizOlcumRequest(string mevzuatUid = "", string kapsamUid = "", string laboratuvarUid = "")
        {
            // AnalizAmaciId, RaporSonucuId and AnalizStatusuId take the Value of fixed enumeration
            // members, so the asserts compare them as plain ids.
            var analizOlcumRequest = new AnalizOlcumRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Aciklama = "Test Açıklama",
                AnalizTarihi = DateTime.Today,
                Enlem = "111",
                Boylam = "222",
                AnalizAmaciId = AnalizAmaci.Denetim.Value,
                RaporSonucuId = RaporSonucu.Olumlu.Value,
                AnalizStatusuId = AnalizStatusu.Aktif.Value,
                MevzuatUid = mevzuatUid,
                KapsamUid = kapsamUid,
                LaboratuvarUid = laboratuvarUid,
                LaboratuvarRaporNumarasi = "4574",
                Numara = "65"
            };

            // Each linked uid argument is kept as passed unless StringHelper.IsNotUid flags it. In
            // that case a new dashless Guid string replaces it.
            if (StringHelper.IsNotUid(mevzuatUid)) analizOlcumRequest.MevzuatUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(kapsamUid)) analizOlcumRequest.KapsamUid = StringHelper.ToNoDashString(Guid.NewGuid());
            if (StringHelper.IsNotUid(laboratuvarUid)) analizOlcumRequest.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());

            return analizOlcumRequest;
        }

        public static AnalizOlcumRequest GetAnalizOlcumlerRequest()
        {
            return new AnalizOlcumRequest
            {
                Guncelleyen = 1
            };
        }

        /// <summary>
        /// Runs every update check first, then also requires the response Uid to equal the request
        /// Uid.
        /// </summary>
        public static void AssertAnalizOlcumDto(AnalizOlcumResponse response, AnalizOlcumRequest request)
        {
            AssertAnalizOlcumDtoForUpdate(response, request);
            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Compares the descriptive fields and enumeration ids but not Uid, MevzuatUid, KapsamUid
        /// or LaboratuvarUid. If response.Item is null, the first assert throws before any later
        /// line reads a property from it.
        /// </summary>
        public static void AssertAnalizOlcumDtoForUpdate(AnalizOlcumResponse response, AnalizOlcumRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<AnalizOlcumDto>(response.Item);

            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.AnalizAmaciId, response.Item.AnalizAmaciId);
            Assert.AreEqual(request.AnalizTarihi, response.Item.AnalizTarihi);
            Assert.AreEqual(request.Enlem, response.Item.Enlem);
            Assert.AreEqual(request.Boylam, response.Item.Boylam);
            Assert.AreEqual(request.RaporSonucuId, response.Item.RaporSonucuId);
            Assert.AreEqual(request.AnalizStatusuId, response.Item.AnalizStatusuId);

            Assert.AreEqual(request.LaboratuvarRaporNumarasi, response.Item.LaboratuvarRaporNumarasi);
            Assert.AreEqual(request.Numara, response.Item.Numara);
        }

        /// <summary>
        /// Unlike the DTO checks, this also compares Uid and the linked uids. The entity must
        /// therefore hold exactly the values GetAnalizOlcumRequest kept or generated.
        /// </summary>
        public static void AssertAnalizOlcum(AnalizOlcum entity, AnalizOlcumRequest request)
        {
            Assert.IsNotNull(entity);

            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.AnalizAmaciId, entity.AnalizAmaciId);
            Assert.AreEqual(request.AnalizTarihi, entity.AnalizTarihi);
            Assert.AreEqual(request.Enlem, entity.Enlem);
            Assert.AreEqual(request.Boylam, entity.Boylam);
            Assert.AreEqual(request.RaporSonucuId, entity.RaporSonucuId);
            Assert.AreEqual(request.AnalizStatusuId, entity.AnalizStatusuId);
            Assert.AreEqual(request.LaboratuvarUid, entity.LaboratuvarUid);

            Assert.AreEqual(request.KapsamUid, entity.KapsamUid);
            Assert.AreEqual(request.MevzuatUid, entity.MevzuatUid);
            Assert.AreEqual(request.Numara, entity.Numara);
            Assert.AreEqual(request.LaboratuvarRaporNumarasi, entity.LaboratuvarRaporNumarasi);
        }

        /// <summary>
        /// Mutates the request in place. Uid, MevzuatUid, Numara and LaboratuvarRaporNumarasi keep
        /// their earlier values, while KapsamUid and LaboratuvarUid get new Guid strings. Enlem and
        /// Boylam change from 111 and 222 to 1233 and 12222. The enumeration ids and Aciklama are
        /// set to the same values the create helper uses.
        /// </summary>
        public static void UpdateAnalizOlcumRequest(AnalizOlcumRequest request)
        {
            request.Guncelleyen = 1;
            request.Aktif = true;
            request.Aciklama = "Test Açıklama";
            request.AnalizTarihi = DateTime.Today;
            request.Enlem = "1233";
            request.Boylam = "12222";
            request.KapsamUid = StringHelper.ToNoDashString(Guid.NewGuid());
            request.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());
            request.AnalizAmaciId = AnalizAmaci.Denetim.Value;
            request.RaporSonucuId = RaporSonucu.Olumlu.Value;
            request.AnalizStatusuId = AnalizStatusu.Aktif.Value;
        }
    }
}
