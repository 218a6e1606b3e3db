/*
 * Converts roles between the Rol entity and RolDto, which share the same six fields. It also
 * applies a RolRequest onto a new or existing Rol; of the six fields, only Aktif, Ad and Aciklama
 * come from the request.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class RolMapper
    {
        public static RolDto Map(Rol item)
        {
            return new RolDto()
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi
            };
        }

        public static Rol Map(RolDto item)
        {
            return new Rol()
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi
            };
        }
        /// <summary>
        /// Returns the passed entity after updating it in place, or a new Rol built from the
        /// request's Uid. Guncelleyen and GuncellemeTarihi are left unchanged.
        /// </summary>
        public static Rol MapRequest(RolRequest request, Rol entity = null)
        {
            if (entity == null)
                entity = new Rol { Uid = request.Uid };

            entity.Aktif = request.Aktif;
            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;
            return entity;
        }
    }
}
