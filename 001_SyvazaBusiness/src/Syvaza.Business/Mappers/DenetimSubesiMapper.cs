/*
 * Maps inspection branch records (DenetimSubesi) between the entity, its DTO and the incoming
 * request. The two Map overloads copy the same ten fields in opposite directions. MapRequest
 * creates or updates the entity from the request. It then copies links to a parent Denetim and a
 * Grup that the caller has already loaded.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class DenetimSubesiMapper
    {
        public static DenetimSubesiDto Map(DenetimSubesi item)
        {
            return new DenetimSubesiDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                GrupId = item.GrupId,
                DenetimId = item.DenetimId,
                Koordinator = item.Koordinator,
                UyeSayisi = item.UyeSayisi
            };
        }

        public static DenetimSubesi Map(DenetimSubesiDto item)
        {
            return new DenetimSubesi
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                GrupId = item.GrupId,
                DenetimId = item.DenetimId,
                Koordinator = item.Koordinator,
                UyeSayisi = item.UyeSayisi
            };
        }
        /// <summary>
        /// Creates a new entity holding only the request's Uid when none is given. Otherwise it
        /// updates the passed entity in place and leaves its Uid unchanged.
        /// </summary>
        public static DenetimSubesi MapRequest(DenetimSubesiRequest request, DenetimSubesi entity = null, Grup grup = null, Denetim denetim = null)
        {
            if (entity == null)
                entity = new DenetimSubesi() { Uid = request.Uid, };

            entity.Aktif = request.Aktif;
            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;
            entity.Koordinator = request.Koordinator;
            entity.UyeSayisi = request.UyeSayisi;
            // When no Denetim or Grup is passed, the existing link and its cached number or name
            // stay as they were.
            if (denetim != null)
            {
                entity.DenetimId = denetim.Id;
                entity.DenetimUid = denetim.Uid;
                entity.DenetimNumarasi = denetim.DenetimNumarasi;
            }
            if (grup != null)
            {
                entity.GrupId = grup.Id;
                entity.GrupUid = grup.Uid;
                entity.GrupAdi = grup.Ad;
            }
            return entity;
        }

    }
}
