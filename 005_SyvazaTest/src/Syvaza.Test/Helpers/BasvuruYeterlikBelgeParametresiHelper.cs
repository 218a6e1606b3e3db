/*
 * Builds BasvuruYeterlikBelgeParametresiRequest fixtures with string lower and upper limits, and
 * checks only that a response carries a BasvuruDto with BelgeParametreleri set.
 */
using System;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Models.Request;
using NUnit.Framework;

namespace Syvaza.Test.Helpers
{
    public static class BasvuruYeterlikBelgeParametresiHelper
    {
        /// <summary>
        /// MetotUid keeps the argument unless IsNotUid holds for it, in which case it gets a new
        /// dashless Guid. Uid and BasvuruUid are always new.
        /// </summary>
        public static BasvuruYeterlikBelgeParametresiRequest GetBasvuruYeterlikBelgeParametresiRequest(string metotUid="")
        {
            var request = new BasvuruYeterlikBelgeParametresiRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                BasvuruUid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aciklama = "Test açıklama",
                Aktif = true,
                Altlimit ="4541",
                MetotUid = metotUid,
                Ustlimit = "5454"
            };

            if (metotUid.IsNotUid())
            {
                request.MetotUid = Guid.NewGuid().ToNoDashString();
            }

            return request;
        }

        public static BasvuruRequest GetBasvuruYeterlikBelgeParametreleriRequest()
        {
            return new BasvuruRequest { Guncelleyen = 1 };
        }

        /// <summary>
        /// Reads response.Item once into a local. A passing call shows only that the item is a
        /// BasvuruDto whose BelgeParametreleri is non-null; no field is compared with the request.
        /// </summary>
        public static void AssertBasvuruResponseForYeterlikBelgeParametresi(BasvuruResponse response,
                                                                       BasvuruYeterlikBelgeParametresiRequest request)
        {
            BasvuruDto basvuruDto = response.Item;
            Assert.IsNotNull(basvuruDto);
            Assert.IsInstanceOf<BasvuruDto>(basvuruDto);

            Assert.IsNotNull(basvuruDto.BelgeParametreleri);
        }

        /// <summary>
        /// Reassigns the factory's constant values in place, while Uid, BasvuruUid and MetotUid
        /// stay as they were.
        /// </summary>
        public static void UpdateBasvuruYeterlikBelgeParametresiRequest(BasvuruYeterlikBelgeParametresiRequest request)
        {
            request.Guncelleyen = 1;
            request.Aciklama = "Test açıklama";
            request.Aktif = true;
            request.Altlimit = "4541";
            request.Ustlimit = "5454";
        }
    }
}
