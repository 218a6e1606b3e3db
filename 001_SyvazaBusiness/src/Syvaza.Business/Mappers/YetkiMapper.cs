/*
 * Maps Yetki records between the entity and YetkiDto, and applies YetkiRequest values onto a new
 * or existing entity. The DTO side carries only the YetkiTuru and YetkiEylemi ids. MapRequest also
 * stores their display names, resolved through Enumeration.FromValue, and takes the group link
 * from a loaded Grup entity. MapYetki yields the same DTO as Map(Yetki).
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class YetkiMapper
    {
        public static YetkiDto Map(Yetki item)
        {
            var dto = new YetkiDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                Grup = item.Grup,
                GrupUid = item.GrupUid,
                YetkiTuruId = item.YetkiTuruId,
                YetkiEylemiId = item.YetkiEylemiId,
            };

            return dto;
        }

        /// <summary>
        /// YetkiTuru, YetkiEylemi and GrupId are not set. Only the ids plus the Grup name and
        /// GrupUid reach the new entity.
        /// </summary>
        public static Yetki Map(YetkiDto item)
        {
            var entity = new Yetki
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                Grup = item.Grup,
                GrupUid = item.GrupUid,
                YetkiTuruId = item.YetkiTuruId,
                YetkiEylemiId = item.YetkiEylemiId,
            };

            return entity;
        }

        /// <summary>
        /// Only Aktif, the two enumeration ids with their names, and the group link are written.
        /// Ad, Aciklama and the audit fields are left as they are.
        /// </summary>
        public static Yetki MapRequest(YetkiRequest request, Yetki entity = null, Grup grup = null)
        {
            // When no entity is passed, a new one is created with request.Uid. Otherwise the given
            // entity is updated.
            if (entity == null)
            {
                entity = new Yetki
                {
                    Uid = request.Uid,
                };
            }

            entity.Aktif = request.Aktif;
            entity.YetkiTuruId = request.YetkiTuruId;
            // Looks up the YetkiTuru entry whose value is request.YetkiTuruId and stores its
            // DisplayName beside the id. YetkiEylemi is handled the same way just below.
            entity.YetkiTuru = Core.Enumerations.Enumeration.FromValue<YetkiTuru>(request.YetkiTuruId).DisplayName;
            entity.YetkiEylemiId = request.YetkiEylemiId;
            entity.YetkiEylemi = Core.Enumerations.Enumeration.FromValue<YetkiEylemi>(request.YetkiEylemiId).DisplayName;

            // A null grup keeps the current group link. A given grup sets its Id, Uid and name
            // together.
            if (grup != null)
            {
                entity.GrupId = grup.Id;
                entity.GrupUid = grup.Uid;
                entity.Grup = grup.Ad;
            }

            return entity;
        }

        /// <summary>
        /// Copies the same ten fields as Map(Yetki), so both return equal DTOs for the same entity.
        /// </summary>
        public static YetkiDto MapYetki(Yetki entity)
        {
            var dto = new YetkiDto
            {
                Guncelleyen = entity.Guncelleyen,
                GuncellemeTarihi = entity.GuncellemeTarihi,
                Uid = entity.Uid,
                Aktif = entity.Aktif,
                Ad = entity.Ad,
                Aciklama = entity.Aciklama,

                Grup = entity.Grup,
                GrupUid = entity.GrupUid,
                YetkiTuruId = entity.YetkiTuruId,
                YetkiEylemiId = entity.YetkiEylemiId,
            };

            return dto;
        }
    }
}
