/*
 * Converts messaging channels between YazismaKanali and YazismaKanaliDto, copying seven fields in
 * each direction. It also applies a YazismaKanaliRequest onto a new or existing entity.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class YazismaKanaliMapper
    {
        public static YazismaKanaliDto Map(YazismaKanali item)
        {
            return new YazismaKanaliDto()
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                YazismaTipi = item.YazismaTipi
            };
        }

        public static YazismaKanali Map(YazismaKanaliDto item)
        {
            return new YazismaKanali()
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                YazismaTipi = item.YazismaTipi
            };
        }
        /// <summary>
        /// Only Aktif and YazismaTipi are taken from the request. Ad, Aciklama and the update
        /// fields keep their existing values, or stay at their defaults on a new entity. Uid is set
        /// from the request only when the entity is created here.
        /// </summary>
        public static YazismaKanali MapRequest(YazismaKanaliRequest request, YazismaKanali entity = null)
        {
            if (entity == null)
                entity = new YazismaKanali { Uid = request.Uid };

            entity.Aktif = request.Aktif;
            entity.YazismaTipi = request.YazismaTipi;
            return entity;
        }
    }
}
