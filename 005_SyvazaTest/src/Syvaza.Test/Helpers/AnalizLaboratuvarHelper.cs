/*
 * Builds AnalizLaboratuvar requests for tests and checks that a returned DTO or a stored entity
 * matches the request that produced it. A test creates a request with GetAnalizLaboratuvarRequest,
 * sends it, then passes the result together with that same request to one of the assert methods.
 */
using System;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class AnalizLaboratuvarHelper
    {
        public static AnalizLaboratuvarRequest GetAnalizLaboratuvarRequest()
        {
            // Each call generates a new dashless Guid string for Uid, so requests from different
            // tests never share one. TeslimAlmaTarihi is DateTime.Today and so has no time-of-day
            // part.
            return new AnalizLaboratuvarRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Numara = "Test Numara",
                TeslimAlmaTarihi = DateTime.Today
            };
        }

        public static AnalizLaboratuvarRequest GetAnalizLaboratuvarlarRequest()
        {
            // Only Guncelleyen is set; every other property keeps its default value.
            return new AnalizLaboratuvarRequest
            {
                Guncelleyen = 1
            };
        }

        public static void AssertAnalizLaboratuvarDto(AnalizLaboratuvarResponse response, AnalizLaboratuvarRequest request)
        {
            Assert.IsNotNull(response.Item);
            // The DTO check does not compare Uid. Only the entity check below does.
            Assert.IsInstanceOf<AnalizLaboratuvarDto>(response.Item);

            Assert.AreEqual(request.Numara, response.Item.Numara);
            Assert.AreEqual(request.TeslimAlmaTarihi, response.Item.TeslimAlmaTarihi);

            Assert.AreEqual(request.Aktif, response.Item.Aktif);
        }

        public static void AssertAnalizLaboratuvar(AnalizLaboratuvar entity, AnalizLaboratuvarRequest request)
        {
            Assert.IsNotNull(entity);

            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
        }
    }
}
