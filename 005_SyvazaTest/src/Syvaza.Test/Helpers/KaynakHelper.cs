/*
 * Builds KaynakRequest objects for tests and checks that a KaynakResponse DTO or a stored Kaynak
 * entity holds the same values. A test can create a request with GetKaynakRequest and check the
 * result with AssertKaynakDto or AssertKaynak. It can then change the same request with
 * UpdateKaynakRequest and check it again with AssertKaynakDtoForUpdate. Every comparison uses
 * Assert.AreEqual, so string fields must come back exactly as sent.
 */
using System;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using NUnit.Framework;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;

namespace Syvaza.Test.Helpers
{
    public static class KaynakHelper
    {
        /// <summary>
        /// Returns a new, fully filled request on each call; Uid and TesisUid are fresh Guid-based
        /// values, so separate calls do not share identifiers.
        /// </summary>
        public static KaynakRequest GetKaynakRequest(string firmaUid = "")
        {
            // IsilGucu is a string with a leading space and a decimal comma, and it is compared as
            // an exact string, so any trimming or numeric reformatting on the way through fails
            // the checks.
            var request = new KaynakRequest
            {
                 Uid= Guid.NewGuid().ToNoDashString(),
                 Guncelleyen    = 1,
                 Aktif=true ,
                 BacaCapi = "Deneme",
                 BacaYuksekligiCatidan = "Test",
                 BacaYuksekligiYerden = "Test",             
                 CografiKoordinatX= "Doğu",
                 CografiKoordinatY = "Batı",
                 IsilGucu = " 2542,21",
                 KaynakAdi = "Deneme kaynak",
                 YakitMiktari  = "Deneme",
                 TesisUid = Guid.NewGuid().ToNoDashString()
            };

            return request;
        }

        /// <summary>
        /// Sets only Guncelleyen; every other property keeps its default.
        /// </summary>
        public static KaynakRequest GetKaynaklarRequest()
        {
            var request = new KaynakRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        public static void AssertKaynakDto(KaynakResponse response, KaynakRequest request, bool isAssertRelatedEntities = true)
        {
            // The field checks run first, so a null Item fails at IsNotNull before the Uid
            // comparison below dereferences it.
            AssertKaynakDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Checks every data field, TesisUid included, but leaves Uid out; AssertKaynakDto adds
        /// that check.
        /// </summary>
        public static void AssertKaynakDtoForUpdate(KaynakResponse response, KaynakRequest request, bool isAssertRelatedEntities = true)
        {
            Assert.IsNotNull(response.Item);
            // IsInstanceOf also accepts subclasses of KaynakDto.
            Assert.IsInstanceOf(typeof(Contract.Models.Dto.KaynakDto), response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.BacaCapi, response.Item.BacaCapi);
            Assert.AreEqual(request.BacaYuksekligiCatidan, response.Item.BacaYuksekligiCatidan);
            Assert.AreEqual(request.BacaYuksekligiYerden, response.Item.BacaYuksekligiYerden);
            Assert.AreEqual(request.CografiKoordinatX, response.Item.CografiKoordinatX);
            Assert.AreEqual(request.CografiKoordinatY, response.Item.CografiKoordinatY);
            Assert.AreEqual(request.IsilGucu, response.Item.IsilGucu);
            Assert.AreEqual(request.KaynakAdi, response.Item.KaynakAdi);
            Assert.AreEqual(request.YakitMiktari, response.Item.YakitMiktari);
            Assert.AreEqual(request.TesisUid, response.Item.TesisUid);
        }

        public static void AssertKaynak(Kaynak entity, KaynakRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.BacaCapi, entity.BacaCapi);
            Assert.AreEqual(request.BacaYuksekligiCatidan, entity.BacaYuksekligiCatidan);
            Assert.AreEqual(request.BacaYuksekligiYerden, entity.BacaYuksekligiYerden);
            Assert.AreEqual(request.CografiKoordinatX, entity.CografiKoordinatX);
            Assert.AreEqual(request.CografiKoordinatY, entity.CografiKoordinatY);
            Assert.AreEqual(request.IsilGucu, entity.IsilGucu);
            Assert.AreEqual(request.KaynakAdi, entity.KaynakAdi);
            Assert.AreEqual(request.YakitMiktari, entity.YakitMiktari);
        }

        /// <summary>
        /// Gives every text field a new value that differs from the one GetKaynakRequest set. Uid,
        /// Aktif and TesisUid are left unchanged.
        /// </summary>
        public static void UpdateKaynakRequest(KaynakRequest request)
        {
            request.BacaCapi = "Deneme update";
            request.BacaYuksekligiCatidan = "Test update";
            request.BacaYuksekligiYerden = "Test update";
            request.CografiKoordinatX = "Doğu update";
            request.CografiKoordinatY = "Batı update";
            // Adds two digits to the earlier " 2542,21" and keeps the leading space, so the exact
            // comparison can tell the updated value apart.
            request.IsilGucu = " 2542,2145";
            request.KaynakAdi = "Deneme kaynak update";
            request.YakitMiktari = "Deneme update";
        }

    }
}
