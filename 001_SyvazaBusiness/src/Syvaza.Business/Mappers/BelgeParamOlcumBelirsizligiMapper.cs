/*
 * Moves BelgeParamOlcumBelirsizligi records between entity, DTO and request forms. The Map
 * overloads copy the same field set in each direction. MapRequest updates a new or passed-in
 * entity with the file, application and parameter references from a request.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class BelgeParamOlcumBelirsizligiMapper
    {
        // Entity -> Dto
        public static BelgeParamOlcumBelirsizligiDto Map(BelgeParamOlcumBelirsizligi item)
        {
            // DTO and entity use identical field lists here, including IsDeleted, so a round trip
            // through both Map methods preserves every listed value.
            var dto = new BelgeParamOlcumBelirsizligiDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaUid = item.DosyaUid,
                DosyaAdi = item.DosyaAdi,
                BasvuruUid = item.BasvuruUid,
                BelgeParametresiUid = item.BelgeParametresiUid,
                ReferansTablo = item.ReferansTablo,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                IsDeleted = item.IsDeleted,
            };

            return dto;
        }

        // Dto -> Entity
        public static BelgeParamOlcumBelirsizligi Map(BelgeParamOlcumBelirsizligiDto item)
        {
            var entity = new BelgeParamOlcumBelirsizligi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaUid = item.DosyaUid,
                DosyaAdi = item.DosyaAdi,
                BasvuruUid = item.BasvuruUid,
                BelgeParametresiUid = item.BelgeParametresiUid,
                ReferansTablo = item.ReferansTablo,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                IsDeleted = item.IsDeleted,
            };

            return entity;
        }


        // Request -> Entity
        public static BelgeParamOlcumBelirsizligi MapRequest(BelgeParamOlcumBelirsizligiRequest request, BelgeParamOlcumBelirsizligi entity = null)
        {
            // A missing entity is created with the request's Uid; a supplied entity keeps its own.
            if (entity == null)
            {
                entity = new BelgeParamOlcumBelirsizligi
                {
                    Uid = request.Uid
                };
            }

            // Ad, Aciklama, Guncelleyen and GuncellemeTarihi are not taken from the request, so on
            // an update they keep their stored values and on a new entity their defaults.
            entity.Aktif = request.Aktif;
            entity.DosyaUid = request.DosyaUid;
            entity.DosyaAdi = request.DosyaAdi;
            entity.BasvuruUid = request.BasvuruUid;
            entity.BelgeParametresiUid = request.BelgeParametresiUid;
            entity.ReferansTablo = request.ReferansTablo;
            // IsDeleted comes straight from the request, so the same call can either mark a record
            // deleted or clear that mark.
            entity.IsDeleted = request.IsDeleted;

            return entity;
        }
    }
}
