/*
 * Builds sample request objects for tests and checks a response against the request it came from.
 * Every builder gives the request a new Uid from a fresh Guid passed through
 * StringHelper.ToNoDashString, and sets Guncelleyen to 1, Aktif to true and fixed sample values.
 * Linked uids supplied by the caller are copied in, and some are then swapped for a freshly
 * generated value when StringHelper.IsNotUid flags them. The class holds no state, so each call
 * stands on its own.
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
    public static class ZorunluYeterlikHelper
    {
        /// <summary>
        /// Each call yields a distinct Uid because a new Guid is made per call. BitisTarihi takes
        /// the current local time, so requests built at different moments differ in it.
        /// </summary>
        public static ZorunluYeterlikRequest ZorunluYeterlikRequest()
        {
            return new ZorunluYeterlikRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                AtamaNumarasi = "32445",
                BitisTarihi = DateTime.Now
            };
        }

        /// <summary>
        /// The caller's laboratuvarUid is written in first and kept unless IsNotUid flags it. A
        /// test can therefore tie this request to a laboratory it already created by passing that
        /// laboratory's uid.
        /// </summary>
        public static ZorunluYeterlikTestiRequest ZorunluYeterlikTestiRequest(string laboratuvarUid = "")
        {
            var request = new ZorunluYeterlikTestiRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                YeterlikTestiNumarasi = "878787",
                YeterlikTestiTarihi = DateTime.Today,
                Dosya = "Dosya",
                DosyaYolu = "Dosya Yolu",
                Statu = ZorunluYeterlikTestiStatusu.Basarisiz.DisplayName,
                StatuId = 1,
                LaboratuvarUid = laboratuvarUid
            };

            // The check runs after the initializer, so only a flagged value is overwritten and an
            // accepted one passes through untouched.
            if (StringHelper.IsNotUid(laboratuvarUid))
            {
                request.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// Of the four uid arguments, basvuruUid, kapsamUid and laboratuvarUid go through the
        /// IsNotUid check below. parametreUid is copied exactly as given.
        /// </summary>
        public static ZorunluYeterlikLaboratuvarBilgisiRequest ZorunluYeterlikLaboratuvarBilgisiRequest(
            string basvuruUid = "", string kapsamUid = "", string parametreUid = "", string laboratuvarUid = "")
        {
            var request = new ZorunluYeterlikLaboratuvarBilgisiRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                IlId = 56,
                AnalizKayitNumarasi = "6544",
                BasvuruUid = basvuruUid,
                KapsamUid = kapsamUid,
                ParametreUid = parametreUid,
                LaboratuvarUid = laboratuvarUid,
                LimitBirimiId = 1,
                LimitBirimi = LimitBirimi.Diger.DisplayName
            };

            if (StringHelper.IsNotUid(basvuruUid))
            {
                request.BasvuruUid = StringHelper.ToNoDashString(Guid.NewGuid());
            }

            if (StringHelper.IsNotUid(kapsamUid))
            {
                request.KapsamUid = StringHelper.ToNoDashString(Guid.NewGuid());
            }

            if (StringHelper.IsNotUid(laboratuvarUid))
            {
                request.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// AnalizTarihi takes the current time. The status text is the DisplayName of
        /// ZorunluYeterlikStatusu.BasarisizDegerlendirildi rather than an id.
        /// </summary>
        public static AnalizYeterlikRequest AnalizYeterlikRequest(string laboratuvarUid = "")
        {
            var request = new AnalizYeterlikRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                LaboratuvarUid = laboratuvarUid,
                Laboratuvar = "laboratuar",
                AnalizKayitNumarasi = "5674",
                AnalizTarihi = DateTime.Now,
                ZorunluYeterlikStatusu = ZorunluYeterlikStatusu.BasarisizDegerlendirildi.DisplayName
            };

            if (StringHelper.IsNotUid(laboratuvarUid))
            {
                request.LaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// All three linked uids go through the same check. Each flagged one gets its own new Guid,
        /// so two replaced values never share a uid.
        /// </summary>
        public static ZorunluYeterlikAtamasiRequest ZorunluYeterlikAtamasiRequest(
            string basvuruUid = "", string kapsamUid = "", string parametreUid = "")
        {
            var request = new ZorunluYeterlikAtamasiRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                BasvuruUid = basvuruUid,
                KapsamUid = kapsamUid,
                ParametreUid = parametreUid,
                LimitBirimi = LimitBirimi.Diger.DisplayName
            };

            if (StringHelper.IsNotUid(basvuruUid))
            {
                request.BasvuruUid = StringHelper.ToNoDashString(Guid.NewGuid());
            }

            if (StringHelper.IsNotUid(kapsamUid))
            {
                request.KapsamUid = StringHelper.ToNoDashString(Guid.NewGuid());
            }

            if (StringHelper.IsNotUid(parametreUid))
            {
                request.ParametreUid = StringHelper.ToNoDashString(Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// The first failing assertion stops the test. BitisTarihi is compared with AreEqual, so
        /// the response must return the exact DateTime the request was built with, down to the
        /// tick.
        /// </summary>
        public static void AssertZorunluYeterlikDto(ZorunluYeterlikResponse response, ZorunluYeterlikRequest request)
        {
            Assert.IsNotNull(response.Item);

            // IsInstanceOf also passes when Item is a subclass of ZorunluYeterlikDto.
            Assert.IsInstanceOf<ZorunluYeterlikDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.AtamaNumarasi, response.Item.AtamaNumarasi);
            Assert.AreEqual(request.BitisTarihi, response.Item.BitisTarihi);
        }
    }
}
