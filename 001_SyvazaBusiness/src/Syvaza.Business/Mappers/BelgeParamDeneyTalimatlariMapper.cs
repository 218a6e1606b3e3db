/*
 * Converts instruction-document records between the entity, its DTO and an incoming request. The
 * two Map overloads copy the same twelve fields in opposite directions, while MapRequest either
 * fills an entity the caller passes in or builds a new one, writing only the request fields it
 * lists.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Core.Helpers;

namespace Syvaza.Business.Mappers
{
    public static class BelgeParamDeneyTalimatlariMapper
    {
        /// <summary>
        /// Copies each field as it is; a null item throws NullReferenceException on the first
        /// property read.
        /// </summary>
        public static BelgeParamDeneyTalimatlariDto Map(BelgeParamDeneyTalimatlari item)
        {
            return new BelgeParamDeneyTalimatlariDto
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
                IsDeleted = item.IsDeleted
            };
        }

        public static BelgeParamDeneyTalimatlari Map(BelgeParamDeneyTalimatlariDto item)
        {
            return new BelgeParamDeneyTalimatlari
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
                IsDeleted = item.IsDeleted
            };
        }

        /// <summary>
        /// Ad, Aciklama and GuncellemeTarihi are never written here, so an existing entity keeps
        /// its stored values for them and a new one leaves them unset.
        /// </summary>
        public static BelgeParamDeneyTalimatlari MapRequest(BelgeParamDeneyTalimatlariRequest request, BelgeParamDeneyTalimatlari entity = null)
        {
            // An entity passed in keeps its own Uid; request.Uid is used only when a new entity is
            // created.
            if (entity == null) entity = new BelgeParamDeneyTalimatlari() { Uid = request.Uid };

            entity.Aktif = request.Aktif;
            entity.DosyaUid = request.DosyaUid;
            entity.DosyaAdi = request.DosyaAdi;
            entity.BasvuruUid = request.BasvuruUid;
            entity.BelgeParametresiUid = request.BelgeParametresiUid;
            entity.ReferansTablo = request.ReferansTablo;
            entity.Guncelleyen = request.Guncelleyen;
            entity.IsDeleted = request.IsDeleted;

            return entity;
        }
    }
}
