/*
 * Maps emission measurement date ranges between entity, DTO and request. The two Map overloads
 * copy the same fields both ways, including the Guncelleyen and GuncellemeTarihi audit values.
 * MapRequest touches only the active flag, emission link, start and end dates and laboratory. Ad,
 * Aciklama and audit fields on an existing entity therefore survive an update.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class EmisyonTarihMapper
    {
        public static EmisyonTarihDto Map(EmisyonTarih item)
        {
            var dest = new EmisyonTarihDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                LaboratuvarUid = item.LaboratuvarUid
            };

            return dest;
        }

        public static EmisyonTarih Map(EmisyonTarihDto item)
        {
            var dest = new EmisyonTarih
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                LaboratuvarUid = item.LaboratuvarUid
            };

            return dest;
        }

        /// <summary>
        /// request.Uid is used only when no entity is passed; an existing entity keeps its own Uid.
        /// </summary>
        public static EmisyonTarih MapRequest(EmisyonTarihRequest request, EmisyonTarih entity = null)
        {
            entity = entity ?? new EmisyonTarih
            {
                Uid = request.Uid
            };
            entity.Aktif = request.Aktif;
            entity.EmisyonUid = request.EmisyonUid;
            entity.OlcumBaslangicTarihi = request.OlcumBaslangicTarihi;
            entity.OlcumBitisTarihi = request.OlcumBitisTarihi;
            entity.LaboratuvarUid = request.LaboratuvarUid;
            return entity;
        }
    }
}
