/*
 * Builds and checks requests for a laboratory staff member attached to a proficiency Basvuru. The
 * Get method fills contact details and a new Uid and BasvuruUid. The Assert method checks the
 * returned Basvuru item. The Update method rewrites the contact fields on the same instance so
 * that a second send changes them.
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
    public static class BasvuruYeterlikLaboratuvarPersoneliHelper
    {
        public static BasvuruYeterlikLaboratuvarPersoneliRequest GetBasvuruYeterlikLaboratuvarPersoneliRequest()
        {
            // Uid and BasvuruUid are two separate new Guids in dashless form. Email and Telefon
            // hold fixed sample strings.
            var request = new BasvuruYeterlikLaboratuvarPersoneliRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                BasvuruUid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Email = "test@test.com",
                Ad = "Test Ad",
                Soyad = "Test Soyad",
                Telefon = "2160000000",
            };
            return request;
        }

        public static BasvuruRequest GetBasvuruYeterlikLaboratuvarPersonelleriRequest()
        {
            // Carries only Guncelleyen = 1, and every other member keeps its default.
            var request = new BasvuruRequest
            {
                Guncelleyen = 1,
            };
            return request;
        }

        /// <summary>
        /// The request argument is not consulted. The test fails only if the item is null, is not a
        /// BasvuruDto, or has a null IsbirligiParametreleri.
        /// </summary>
        public static void AssertBasvuruYeterlikLaboratuvarPersoneliDto(BasvuruResponse response, BasvuruYeterlikLaboratuvarPersoneliRequest request)
        {
            var dto = response.Item;
            Assert.IsNotNull(dto);
            Assert.IsInstanceOf<BasvuruDto>(dto);
            Assert.IsNotNull(dto.IsbirligiParametreleri);
        }

        /// <summary>
        /// Appends " update" to each text field, for example Telefon becomes "2160000000 update".
        /// Email and Telefon then no longer keep their original shape, while both Uids stay
        /// unchanged.
        /// </summary>
        public static void UpdateBasvuruYeterlikLaboratuvarPersoneliRequest(BasvuruYeterlikLaboratuvarPersoneliRequest request)
        {
            request.Guncelleyen = 1;
            request.Aktif = true;
            request.Email = "test@test.com update";
            request.Ad = "Test Ad update";
            request.Soyad = "Test Soyad update";
            request.Telefon = "2160000000 update";
        }
    }
}
