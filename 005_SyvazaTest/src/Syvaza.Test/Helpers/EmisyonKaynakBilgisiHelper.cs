/*
 * Produces EmisyonKaynakBilgisiRequest data describing an emission source for tests, together with
 * an update step and a response check. The builder accepts twelve optional related identifiers,
 * one for each Uid property, so a test can link the source to records it already created and have
 * the rest generated. UpdateEmisyonKaynakBilgisiRequest edits the same instance in place before it
 * is sent again. The check takes an EmisyonResponse for the parent emission record rather than a
 * source-specific response.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class EmisyonKaynakBilgisiHelper
    {
        #region Kaynak Bilgileri Methods
        /// <summary>
        /// EmisyonUid is not a parameter and is generated anew on each call, so a caller linking to
        /// an existing emission has to overwrite it afterwards. The measurement-like properties
        /// such as BacaCapi "200" or BacaYuksekligiYerden "11m" are plain strings, not numbers.
        /// </summary>
        public static EmisyonKaynakBilgisiRequest GetEmisyonKaynakBilgisiRequest(string isBirlikciLaboratuvarCihaziUid = "", string isBirlikciLaboratuvarPersoneliUid = "", string isBirlikciLaboratuvarUid = "", string isBirlikciParametreUid = "", string kaynakUid = "", string laboratuvarUid = "", string metotUid = "", string parametreUid = "", string taseronLaboratuvarCihaziUid = "", string taseronLaboratuvarPersoneliUid = "", string taseronLaboratuvarUid = "", string taseronParametreUid = "")
        {
            var emisyonKaynakBilgisiRequest = new EmisyonKaynakBilgisiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                EmisyonUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,

                BacaCapi = "200",
                BacaYuksekligiCatidan = "10m",
                BacaYuksekligiYerden = "11m",
                CografiKoordinatX = "Doğu",
                CografiKoordinatY = "Batı",
                IsbirlikciLaboratuvarVarMi = true,
                IsilGucu = "Deneme",
                TaseronLaboratuvarMi = true,
                YakitMiktari = "10",

                IsBirlikciLaboratuvarCihaziUid = isBirlikciLaboratuvarCihaziUid,
                IsBirlikciLaboratuvarPersoneliUid = isBirlikciLaboratuvarPersoneliUid,
                IsBirlikciLaboratuvarUid = isBirlikciLaboratuvarUid,
                IsBirlikciParametreUid = isBirlikciParametreUid,
                KaynakUid = kaynakUid,
                LaboratuvarUid = laboratuvarUid,
                MetotUid = metotUid,
                ParametreUid = parametreUid,
                TaseronLaboratuvarCihaziUid = taseronLaboratuvarCihaziUid,
                TaseronLaboratuvarPersoneliUid = taseronLaboratuvarPersoneliUid,
                TaseronLaboratuvarUid = taseronLaboratuvarUid,
                TaseronParametreUid = taseronParametreUid,
            };


            // The twelve checks are independent of each other. An argument for which IsNotUid
            // returns true is swapped for a newly generated identifier, and every other argument
            // stays as assigned in the initializer above.
            if (isBirlikciLaboratuvarCihaziUid.IsNotUid())
                emisyonKaynakBilgisiRequest.IsBirlikciLaboratuvarCihaziUid = Guid.NewGuid().ToNoDashString();
            if (isBirlikciLaboratuvarPersoneliUid.IsNotUid())
                emisyonKaynakBilgisiRequest.IsBirlikciLaboratuvarPersoneliUid = Guid.NewGuid().ToNoDashString();
            if (isBirlikciLaboratuvarUid.IsNotUid())
                emisyonKaynakBilgisiRequest.IsBirlikciLaboratuvarUid = Guid.NewGuid().ToNoDashString();
            if (isBirlikciParametreUid.IsNotUid())
                emisyonKaynakBilgisiRequest.IsBirlikciParametreUid = Guid.NewGuid().ToNoDashString();
            if (kaynakUid.IsNotUid())
                emisyonKaynakBilgisiRequest.KaynakUid = Guid.NewGuid().ToNoDashString();
            if (laboratuvarUid.IsNotUid())
                emisyonKaynakBilgisiRequest.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            if (metotUid.IsNotUid())
                emisyonKaynakBilgisiRequest.MetotUid = Guid.NewGuid().ToNoDashString();
            if (parametreUid.IsNotUid())
                emisyonKaynakBilgisiRequest.ParametreUid = Guid.NewGuid().ToNoDashString();
            if (taseronLaboratuvarCihaziUid.IsNotUid())
                emisyonKaynakBilgisiRequest.TaseronLaboratuvarCihaziUid = Guid.NewGuid().ToNoDashString();
            if (taseronLaboratuvarPersoneliUid.IsNotUid())
                emisyonKaynakBilgisiRequest.TaseronLaboratuvarPersoneliUid = Guid.NewGuid().ToNoDashString();
            if (taseronLaboratuvarUid.IsNotUid())
                emisyonKaynakBilgisiRequest.TaseronLaboratuvarUid = Guid.NewGuid().ToNoDashString();
            if (taseronParametreUid.IsNotUid())
                emisyonKaynakBilgisiRequest.TaseronParametreUid = Guid.NewGuid().ToNoDashString();

            return emisyonKaynakBilgisiRequest;
        }

        /// <summary>
        /// Returns an EmisyonRequest, not a source request. It carries only Guncelleyen = 1, and
        /// Uid and every other property keep their defaults.
        /// </summary>
        public static EmisyonRequest GetEmisyonKaynakBilgileriRequest()
        {
            var request = new EmisyonRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }
        /// <summary>
        /// Checks only that the item exists, is an EmisyonDto and has a non-null KaynakBilgileri.
        /// No field is compared with the request.
        /// </summary>
        public static void AssertEmisyonKaynakBilgisiDto(EmisyonResponse response, EmisyonKaynakBilgisiRequest request)
        {
            var item = response.Item;

            Assert.IsNotNull(item);
            Assert.IsInstanceOf<Contract.Models.Dto.EmisyonDto>(item);
            Assert.IsNotNull(item.KaynakBilgileri);
        }

        /// <summary>
        /// Changes BacaCapi from 200 to 100, YakitMiktari from 10 to 20 and the heights to 101m and
        /// 112m, and marks both coordinates as updated. The two flags and IsilGucu are reassigned
        /// the values they already had. All Uid properties are left alone.
        /// </summary>
        public static void UpdateEmisyonKaynakBilgisiRequest(EmisyonKaynakBilgisiRequest request)
        {
            request.Guncelleyen = 1;

            request.BacaCapi = "100";
            request.BacaYuksekligiCatidan = "101m";
            request.BacaYuksekligiYerden = "112m";
            request.CografiKoordinatX = "Doğu update";
            request.CografiKoordinatY = "Batı update";
            request.IsbirlikciLaboratuvarVarMi = true;
            request.IsilGucu = "Deneme";
            request.TaseronLaboratuvarMi = true;
            request.YakitMiktari = "20";
        }
        #endregion
    }
}
