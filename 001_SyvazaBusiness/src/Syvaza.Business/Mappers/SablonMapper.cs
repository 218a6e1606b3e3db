/*
 * Maps template records between entity, DTO and request forms; MapRequest updates only the name,
 * the status and the DosyaYolu path.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Core.Helpers;

namespace Syvaza.Business.Mappers
{
    public static class SablonMapper
    {
        /// <summary>
        /// Declared with this, so callers can write sablon.Map(); the DTO-to-entity overload below
        /// is a plain static method.
        /// </summary>
        public static SablonDto Map(this Sablon item)
        {
            return new SablonDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaYolu = item.DosyaYolu,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi
            };
        }

        public static Sablon Map(SablonDto item)
        {
            return new Sablon
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaYolu = item.DosyaYolu,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi
            };
        }

        public static Sablon MapRequest(SablonRequest request, Sablon entity = null)
        {
            // Uid comes from the request only for a new entity. Aciklama, Guncelleyen and
            // GuncellemeTarihi are left as stored.
            if (entity == null) entity = new Sablon() { Uid = request.Uid };

            entity.Ad = request.Ad;
            entity.Aktif = request.Aktif;
            entity.DosyaYolu = request.DosyaYolu;
            return entity;
        }
    }
}
