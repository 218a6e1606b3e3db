/*
 * Builds NumuneRequest data for sample tests, checks a NumuneResponse against it, and rewrites the
 * request in place for update tests. A request built by GetNumuneGenelBilgisiRequest, or later
 * changed by UpdateNumuneGenelBilgilerRequest, is compared field by field in
 * AssertNumuneGenelBilgilerDto. No state is shared between calls.
 */
using System;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class NumuneGenelBilgilerHelper
    {
        /// <summary>
        /// Fixed values let the assert compare each field exactly. Every date is DateTime.Today, so
        /// none of them carries a time of day.
        /// </summary>
        public static NumuneRequest GetNumuneGenelBilgisiRequest(string ilMudurluguUid = "", string laboratuvarPersoneliUid = "")
        {
            var request = new NumuneRequest()
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aktif = true,
                Diger = "Test diğer",
                TesisAdresi = "Test Firma Adres Bilgisi",
                GtipNumarasi = 12343434,
                LaboratuvaraUlasmaTarihi = DateTime.Today,
                NumuneAlinisTarihi = DateTime.Today,
                NumuneCinsiId = NumuneCinsi.Toprak.Value,
                NumuneNumarasi = "N-2015/5/29",
                NumuneninAlindigiYer = "Test Numunenin Alındığı Yer",
                NumuneyiAlanKurumId = NumuneyiAlanKurum.Ozel.Value,
                TeslimAlmaTarihi = DateTime.Today,
                Ucret = "30",
                UlasmaSekli = "Test Ulaşma Şekli",
                LaboratuvarPersoneliUid = laboratuvarPersoneliUid,
            };

            // LaboratuvarPersoneliUid keeps the caller's value unless IsNotUid rejects it, and
            // then it gets a new dashless Guid.
            if (laboratuvarPersoneliUid.IsNotUid())
            {
                request.LaboratuvarPersoneliUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; every other field keeps its default.
        /// </summary>
        public static NumuneRequest GetNumuneGenelBilgilerRequest()
        {
            var request = new NumuneRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        /// <summary>
        /// Uid and Aktif of the request are not among the compared fields; the rest of the scalar
        /// fields are checked one by one.
        /// </summary>
        public static void AssertNumuneGenelBilgilerDto(NumuneResponse response, NumuneRequest request, bool isAssertRelatedEntities = true)
        {
            // Checking for null first makes a missing Item fail as an assertion before the
            // property reads below.
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<NumuneDto>(response.Item);
            Assert.AreEqual(request.Diger, response.Item.Diger);
            Assert.AreEqual(request.TesisAdresi, response.Item.TesisAdresi);
            // GtipNumarasi is compared as a number, 12343434 on create and 97878678 after the
            // update.
            Assert.AreEqual(request.GtipNumarasi, response.Item.GtipNumarasi);
            Assert.AreEqual(request.LaboratuvaraUlasmaTarihi, response.Item.LaboratuvaraUlasmaTarihi);
            Assert.AreEqual(request.NumuneAlinisTarihi, response.Item.NumuneAlinisTarihi);
            Assert.AreEqual(request.NumuneCinsiId, response.Item.NumuneCinsiId);
            Assert.AreEqual(request.NumuneNumarasi, response.Item.NumuneNumarasi);
            Assert.AreEqual(request.NumuneninAlindigiYer, response.Item.NumuneninAlindigiYer);
            Assert.AreEqual(request.NumuneyiAlanKurumId, response.Item.NumuneyiAlanKurumId);
            Assert.AreEqual(request.TeslimAlmaTarihi, response.Item.TeslimAlmaTarihi);
            Assert.AreEqual(request.Ucret, response.Item.Ucret);
            Assert.AreEqual(request.UlasmaSekli, response.Item.UlasmaSekli);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.LaboratuvarPersoneliUid, response.Item.LaboratuvarPersoneliUid);
            }
        }

        /// <summary>
        /// The three dates move 1, 2 and 3 days past today, for example today plus 1 for
        /// LaboratuvaraUlasmaTarihi. Each one then differs from its original and from the others,
        /// so a field stored into the wrong column fails the assert. NumuneNumarasi gets the same
        /// string it had before. Uid and LaboratuvarPersoneliUid are kept.
        /// </summary>
        public static void UpdateNumuneGenelBilgilerRequest(NumuneRequest request)
        {
            request.Aktif = false;
            request.Diger = "Update Test diğer";
            request.TesisAdresi = "Update Test Firma Adres Bilgisi";
            request.GtipNumarasi = 97878678;
            request.LaboratuvaraUlasmaTarihi = DateTime.Today.AddDays(1);
            request.NumuneAlinisTarihi = DateTime.Today.AddDays(2);
            request.NumuneCinsiId = NumuneCinsi.DenizSuyu.Value;
            request.NumuneNumarasi = "N-2015/5/29";
            request.NumuneninAlindigiYer = "Update Test Numunenin Alındığı Yer";
            request.NumuneyiAlanKurumId = NumuneyiAlanKurum.IlMudurlukleri.Value;
            request.TeslimAlmaTarihi = DateTime.Today.AddDays(3);
            request.Ucret = "100";
            request.UlasmaSekli = "Update Test Ulaşma Şekli";
        }
    }
}
