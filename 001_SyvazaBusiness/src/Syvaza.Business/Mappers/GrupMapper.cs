/*
 * Maps user groups between the Grup entity, GrupDto and GrupRequest. Map copies the same fields in
 * both directions, including the parent group's Uid and name. MapRequest creates or updates the
 * entity from the request.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class GrupMapper
    {
        public static GrupDto Map(Grup item)
        {
            return new GrupDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                UstGrupUid = item.UstGrupUid,
                UstGrupAdi = item.UstGrupAdi,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                IsSystem = item.IsSystem
            };
        }

        public static Grup Map(GrupDto item)
        {
            return new Grup
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                UstGrupUid = item.UstGrupUid,
                UstGrupAdi = item.UstGrupAdi,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                IsSystem = item.IsSystem
            };
        }

        /// <summary>
        /// Only UstGrupUid is taken from the request for the parent; UstGrupAdi keeps its existing
        /// value. IsSystem is reset to false on every call, so no group saved through this method
        /// is a system group.
        /// </summary>
        public static Grup MapRequest(GrupRequest request, Grup entity = null)
        {
            if (entity == null)
                entity = new Grup() { Uid = request.Uid, };

            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;
            entity.Aktif = request.Aktif;
            entity.UstGrupUid = request.UstGrupUid;
            entity.IsSystem = false;
            return entity;
        }
    }
}
