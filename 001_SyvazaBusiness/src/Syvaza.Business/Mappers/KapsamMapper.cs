/*
 * Converts Kapsam records between entity, DTO and request forms. The two Map overloads copy the
 * same six fields in opposite directions. MapRequest writes request values onto a new entity or
 * onto one passed in, so an existing record can be updated in place.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class KapsamMapper
    {
        public static KapsamDto Map(Kapsam item)
        {
            return new KapsamDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama
            };
        }

        public static Kapsam Map(KapsamDto item)
        {
            return new Kapsam()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama
            };
        }

        /// <summary>
        /// Guncelleyen and GuncellemeTarihi are not touched here, so an existing entity keeps its
        /// old values for them. Uid comes from the request only when a new entity is created; a
        /// passed-in entity keeps its own Uid even if request.Uid differs.
        /// </summary>
        public static Kapsam MapRequest(KapsamRequest request, Kapsam entity = null)
        {
            if (entity == null)
            {
                entity = new Kapsam
                {
                    Uid = request.Uid
                };
            }

            entity.Aktif = request.Aktif;
            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;

            return entity;
        }
    }
}
