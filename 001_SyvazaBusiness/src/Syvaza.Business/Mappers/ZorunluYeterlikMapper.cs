/*
 * Converts mandatory-proficiency records between entity, DTO and request. `MapRequest` creates or
 * reuses an entity and then applies the shared request fields through a private helper. From the
 * request it takes only Uid, Guncelleyen and BitisTarihi, with Olusturan set from Guncelleyen.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class ZorunluYeterlikMapper
    {
        public static ZorunluYeterlikDto Map(ZorunluYeterlik item)
        {
            return new ZorunluYeterlikDto()
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                BitisTarihi = item.BitisTarihi,
                AtamaNumarasi = item.AtamaNumarasi,
            };
        }

        /// <summary>
        /// Olusturan is not part of the DTO, so an entity built here has it unset.
        /// </summary>
        public static ZorunluYeterlik Map(ZorunluYeterlikDto item)
        {
            return new ZorunluYeterlik()
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                AtamaNumarasi = item.AtamaNumarasi,
                BitisTarihi = item.BitisTarihi
            };
        }

        public static ZorunluYeterlik MapRequest(ZorunluYeterlikRequest request, ZorunluYeterlik entity = null)
        {
            entity = entity ?? new ZorunluYeterlik()
            {
                Uid = request.Uid
            };

            // The helper overwrites Uid with the request's value, so even an existing entity
            // passed in ends up with the request's Uid.
            MapBasvuruRequestBase(entity, request);
            entity.BitisTarihi = request.BitisTarihi;

            return entity;
        }

        private static void MapBasvuruRequestBase(ZorunluYeterlik entity, ZorunluYeterlikRequest item)
        {
            entity.Uid = item.Uid;
            entity.Guncelleyen = item.Guncelleyen;
            // Olusturan is filled from Guncelleyen, so the creator and updater fields hold the
            // same value after every request mapping, including updates.
            entity.Olusturan = item.Guncelleyen;
        }
    }
}
