/*
 * Converts Dosya records between entity, DTO and request shapes by copying properties; the
 * entity-to-DTO Map and MapRequest are extension methods.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class DosyaMapper
    {
        public static DosyaDto Map(this Dosya item)
        {
            return new DosyaDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaYolu = item.DosyaYolu,
                Tur = item.Tur,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi
            };
        }

        /// <summary>
        /// Returns a new Dosya whose Id is not set, so it does not point at a stored row.
        /// </summary>
        public static Dosya Map(DosyaDto item)
        {
            return new Dosya
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaYolu = item.DosyaYolu,
                Tur = item.Tur,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi
            };
        }

        /// <summary>
        /// Only Ad, Aktif, DosyaYolu and Tur are written. Aciklama and the Guncelleyen audit fields
        /// keep their existing values, or their defaults on a new entity, and an existing entity
        /// keeps its own Uid.
        /// </summary>
        public static Dosya MapRequest(this DosyaRequest request, Dosya entity = null)
        {

            if (entity == null)
            {
                entity = new Dosya
                {
                    Uid = request.Uid
                };
            }

            entity.Ad = request.Ad;
            entity.Aktif = request.Aktif;
            entity.DosyaYolu = request.DosyaYolu;
            entity.Tur = request.Tur;

            return entity;
        }

    }
}
