/*
 * Converts LaboratuvarDuyuru records between entity, DTO and request. The Map overloads copy
 * fields including Id. MapRequest fills a new or given entity with the Duyuru text and link and
 * marks it active.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class LaboratuvarDuyuruMapper
    {
        // Entity -> Dto
        public static LaboratuvarDuyuruDto Map(LaboratuvarDuyuru item)
        {
            // Id is copied in both directions, so a DTO mapped back to an entity carries the key
            // it came from.
            var dto = new LaboratuvarDuyuruDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Id = item.Id,
                Duyuru = item.Duyuru,
                Link = item.Link,
            };

            return dto;
        }

        // Dto -> Entity
        public static LaboratuvarDuyuru Map(LaboratuvarDuyuruDto item)
        {
            var entity = new LaboratuvarDuyuru
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Id = item.Id,
                Duyuru = item.Duyuru,
                Link = item.Link,
            };

            return entity;
        }


        // Request -> Entity
        public static LaboratuvarDuyuru MapRequest(LaboratuvarDuyuruRequest request, LaboratuvarDuyuru entity = null)
        {
            // A missing entity is created with the request's Uid; an existing one keeps its own.
            if (entity == null)
            {
                entity = new LaboratuvarDuyuru
                {
                    Uid = request.Uid
                };
            }

            // Every request-based mapping sets Aktif to true, whatever its prior state; Ad and
            // Aciklama are not touched.
            entity.Aktif = true;
            entity.Duyuru = request.Duyuru;
            // A null or empty link is stored as "#": for example, Link "" becomes "#", while any
            // non-empty value is kept unchanged.
            if (!string.IsNullOrEmpty(request.Link))
            {
                entity.Link = request.Link;
            } else
            {
                entity.Link = "#";
            }

            return entity;
        }
    }
}
