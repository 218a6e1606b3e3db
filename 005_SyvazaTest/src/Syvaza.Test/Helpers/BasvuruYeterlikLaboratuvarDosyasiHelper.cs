/*
 * Builds and checks requests for a laboratory file attached to a proficiency Basvuru. The file
 * request gets a new Uid and BasvuruUid, a description, and a file type. The file type comes from
 * the Value of a LaboratuvarDosyaTuru member. The Assert method checks the returned Basvuru item,
 * and the Update method writes the field values again before a second send.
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
    public static class BasvuruYeterlikLaboratuvarDosyasiHelper
    {
        public static BasvuruYeterlikLaboratuvarDosyasiRequest GetBasvuruYeterlikLaboratuvarDosyasiRequest()
        {
            // Uid and BasvuruUid come from two separate Guid.NewGuid calls in dashless form, so
            // they are distinct and new on each call.
            var request = new BasvuruYeterlikLaboratuvarDosyasiRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                BasvuruUid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aciklama="Test açıklama",
                Aktif = true,
                DosyaTuruId= LaboratuvarDosyaTuru.IsyeriAcmaVeCalismaRuhsati.Value
            };
            return request;
        }

        public static BasvuruRequest GetBasvuruYeterlikLaboratuvarDosyalariRequest()
        {
            // Only Guncelleyen is set to 1, and the remaining members of the BasvuruRequest keep
            // their defaults.
            var request = new BasvuruRequest
            {
                Guncelleyen = 1,
            };
            return request;
        }

        /// <summary>
        /// Does not read the request argument. The test fails only if the item is null, is not a
        /// BasvuruDto, or has a null IsbirligiParametreleri.
        /// </summary>
        public static void AssertBasvuruYeterlikLaboratuvarDosyasiDto(BasvuruResponse response, BasvuruYeterlikLaboratuvarDosyasiRequest request)
        {
            var dto = response.Item;
            Assert.IsNotNull(dto);
            Assert.IsInstanceOf<BasvuruDto>(dto);
            Assert.IsNotNull(dto.IsbirligiParametreleri);
        }

        /// <summary>
        /// Assigns the same Aciklama, Aktif and DosyaTuruId values the Get method used and leaves
        /// both Uids alone. After this call the request's field values are as they were.
        /// </summary>
        public static void UpdateBasvuruYeterlikLaboratuvarDosyasiRequest(BasvuruYeterlikLaboratuvarDosyasiRequest request)
        {
            request.Guncelleyen = 1;
            request.Aciklama = "Test açıklama";
            request.Aktif = true;
            request.DosyaTuruId = LaboratuvarDosyaTuru.IsyeriAcmaVeCalismaRuhsati.Value;
        }
    }
}
