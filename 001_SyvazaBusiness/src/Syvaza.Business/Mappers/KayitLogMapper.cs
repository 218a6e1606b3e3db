/*
 * Converts KayitLog entries between entity, DTO and request forms with static methods. The Map
 * overloads copy only the LogTuruId and IslemTuruId ids, while MapRequest also stores the display
 * names looked up from those ids.
 */
using Syvaza.Core.Enumerations;
using Syvaza.Business.Mappers;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class KayitLogMapper
    {
        /// <summary>
        /// The LogTuru and IslemTuru name fields are not copied in either Map direction, only their
        /// ids.
        /// </summary>
        public static KayitLogDto Map(KayitLog item)
        {
            KayitLogDto newItem = new KayitLogDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                KayitUid = item.KayitUid,
                LogTuruId = item.LogTuruId,
                IslemTuruId = item.IslemTuruId
            };


            return newItem;
        }

        public static KayitLog Map(KayitLogDto item)
        {
            KayitLog newItem = new KayitLog();

            newItem.Guncelleyen = item.Guncelleyen;
            newItem.GuncellemeTarihi = item.GuncellemeTarihi;
            newItem.Uid = item.Uid;
            newItem.Aktif = item.Aktif;
            newItem.Ad = item.Ad;
            newItem.Aciklama = item.Aciklama;
            newItem.KayitUid = item.KayitUid;
            newItem.LogTuruId = item.LogTuruId;
            newItem.IslemTuruId = item.IslemTuruId;


            return newItem;
        }
        /// <summary>
        /// A passed entity is updated in place and keeps its Uid; otherwise the new entity takes
        /// the request's Uid. Here the request's Guncelleyen is written to Guncelleyen, and Aktif
        /// comes from the request.
        /// </summary>
        public static KayitLog MapRequest(KayitLogRequest request, KayitLog entity = null)
        {
            if (entity == null)
                entity = new KayitLog() { Uid = request.Uid };
            entity.Ad = request.Ad;
            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            entity.KayitUid = request.KayitUid;
            entity.LogTuruId = request.LogTuruId;
            // Each name is the DisplayName of the enumeration value whose id the request gives, so
            // id and name are always set together.
            entity.LogTuru = ((LogTuru)LogTuru.FromValue<LogTuru>(request.LogTuruId)).DisplayName;
            entity.IslemTuruId = request.IslemTuruId;
            entity.IslemTuru = ((IslemTuru)IslemTuru.FromValue<IslemTuru>(request.IslemTuruId)).DisplayName;
            entity.Guncelleyen = request.Guncelleyen;
            return entity;
        }
    }
}
