/*
 * Builds OlcumKaydiIptalBasvurusuRequest data for measurement record cancellation tests, checks an
 * OlcumKaydiIptalBasvurusuResponse against it, and updates the request in place. The assert
 * compares Uid, Aktif, the application number and date, and the two enum ids. When asked, it also
 * compares the two related uids.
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
    public static class OlcumKaydiIptalBasvurusuHelper
    {
        /// <summary>
        /// The enum fields hold the .Value of IptalNedeni and OlcumTuru entries, so the assert
        /// compares plain ids.
        /// </summary>
        public static OlcumKaydiIptalBasvurusuRequest GetOlcumKaydiIptalBasvurusuRequest(string ilMudurluguUid = "", string kayitNumarasiUid = "", string laboratuvarUid = "")
        {
            var request = new OlcumKaydiIptalBasvurusuRequest()
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aktif = true,
                BasvuruNumarasi = "20150430",
                BasvuruTarihi = DateTime.Today,
                IptalNedeniId = IptalNedeni.CihazArizasi.Value,
                OlcumTuruId = OlcumTuru.AkustikGurultu.Value,
                KayitNumarasiUid = kayitNumarasiUid,
                LaboratuvarUid = laboratuvarUid
            };

            // Each related uid stays as given unless IsNotUid rejects it, and then it is replaced
            // by a new dashless Guid.
            if (kayitNumarasiUid.IsNotUid())
            {
                request.KayitNumarasiUid = Guid.NewGuid().ToNoDashString();
            }

            if (laboratuvarUid.IsNotUid())
            {
                request.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        /// <summary>
        /// Same request type as above, with only Guncelleyen set to 1.
        /// </summary>
        public static OlcumKaydiIptalBasvurusuRequest GetOlcumKaydiIptalBasvurulariRequest()
        {
            var request = new OlcumKaydiIptalBasvurusuRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        public static void AssertOlcumKaydiIptalBasvurusuDto(OlcumKaydiIptalBasvurusuResponse response, OlcumKaydiIptalBasvurusuRequest request, bool isAssertRelatedEntities = true)
        {
            // The null check precedes the property reads so a missing Item shows up as an
            // assertion failure.
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<OlcumKaydiIptalBasvurusuDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.BasvuruNumarasi, response.Item.BasvuruNumarasi);
            Assert.AreEqual(request.BasvuruTarihi, response.Item.BasvuruTarihi);
            Assert.AreEqual(request.IptalNedeniId, response.Item.IptalNedeniId);
            Assert.AreEqual(request.OlcumTuruId, response.Item.OlcumTuruId);

            if (isAssertRelatedEntities)
            {
                Assert.AreEqual(request.KayitNumarasiUid, response.Item.KayitNumarasiUid);
                Assert.AreEqual(request.LaboratuvarUid, response.Item.LaboratuvarUid);
            }
        }

        /// <summary>
        /// Uid, Aktif and both related uids are unchanged, so the full assert still applies after
        /// the update. BasvuruTarihi becomes DateTime.Now with a time of day and is compared
        /// exactly.
        /// </summary>
        public static void UpdateOlcumKaydiIptalBasvurusuRequest(OlcumKaydiIptalBasvurusuRequest request)
        {
            request.BasvuruNumarasi = "12245";
            request.BasvuruTarihi = DateTime.Now;
            request.IptalNedeniId = IptalNedeni.HavaMuhalefeti.Value;
            request.OlcumTuruId = OlcumTuru.BinaTitresim.Value;
        }
    }
}
