/*
 * Builds a BasvuruYeterlikIsbirligiParametresiRequest for tests and checks the BasvuruResponse
 * that comes back only for the presence of its Item and IsbirligiParametreleri. Unlike the other
 * helpers, the caller's uids are stored exactly as passed, with no replacement.
 */
using System;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class BasvuruYeterlikIsbirligiParametresiHelper
    {
        /// <summary>
        /// Uid and BasvuruUid are both new Guid strings on each call, and IsbirligiTipiId is always
        /// IsbirligiTipi.Yurtici.
        /// </summary>
        public static BasvuruYeterlikIsbirligiParametresiRequest GetBasvuruYeterlikIsbirligiParametresiRequest(string laboratuvarUid = "", string kapsamUid = "", string parametreUid = "", string metotUid = "")
        {
            var request = new BasvuruYeterlikIsbirligiParametresiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                BasvuruUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aciklama = "Yeterlik İşbirliği Parametresi Açıklaması",
                Aktif = true,
                IsbirligiTipiId = IsbirligiTipi.Yurtici.Value,
                LaboratuvarUid = laboratuvarUid,
                KapsamUid = kapsamUid,
                ParametreUid = parametreUid,
                MetotUid = metotUid,
            };

            return request;
        }

        /// <summary>
        /// Checks only that the Item exists, is a BasvuruDto and has a non-null
        /// IsbirligiParametreleri; no field of the request is compared.
        /// </summary>
        public static void AssertBasvuruYeterlikIsbirligiParametresiDto(BasvuruResponse response, BasvuruYeterlikIsbirligiParametresiRequest request)
        {
            var basvuru = response.Item;

            Assert.IsNotNull(basvuru);
            Assert.IsInstanceOf<Contract.Models.Dto.BasvuruDto>(basvuru);
            Assert.IsNotNull(basvuru.IsbirligiParametreleri);
        }

        /// <summary>
        /// Writes Guncelleyen, Aktif and IsbirligiTipiId with the values they already had from the
        /// create request, so Aciklama is the only field that changes.
        /// </summary>
        public static void UpdateBasvuruIsbirligiParametresiRequest(BasvuruYeterlikIsbirligiParametresiRequest request)
        {
            request.Guncelleyen = 1;
            request.Aciklama = "Test açıklama";
            request.Aktif = true;
            request.IsbirligiTipiId = IsbirligiTipi.Yurtici.Value;
        }
    }
}
