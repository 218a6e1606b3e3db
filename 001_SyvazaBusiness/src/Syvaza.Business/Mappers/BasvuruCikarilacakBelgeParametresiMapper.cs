/*
 * Copies BasvuruCikarilacakBelgeParametresi data between the entity and its DTO, and fills a new
 * or existing entity from a request plus an optional MKPM. The two Map methods mirror each other
 * except for the LimitBirimi text. MapRequest takes little from the request itself: the Basvuru
 * link comes from it, while the limit text and the MKPM-derived names come from the entity and the
 * MKPM.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class BasvuruCikarilacakBelgeParametresiMapper
    {
        /// <summary>
        /// Copies the LimitBirimi text along with LimitBirimiId, so the DTO can show the unit name
        /// without a lookup.
        /// </summary>
        public static BasvuruCikarilacakBelgeParametresiDto Map(BasvuruCikarilacakBelgeParametresi item)
        {
            var dto = new BasvuruCikarilacakBelgeParametresiDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                MKPMId = item.MKPMId,
                MKPMUid = item.MKPMUid,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                MetotAciklama = item.MetotAciklama,
                LimitBirimiId = item.LimitBirimiId,
                LimitBirimi = item.LimitBirimi,
                AltLimit = item.AltLimit,
                UstLimit = item.UstLimit
            };

            return dto;
        }

        /// <summary>
        /// Unlike the entity-to-DTO direction, the LimitBirimi text is not copied, so the entity
        /// holds only LimitBirimiId until MapRequest fills the name.
        /// </summary>
        public static BasvuruCikarilacakBelgeParametresi Map(BasvuruCikarilacakBelgeParametresiDto item)
        {
            var entity = new BasvuruCikarilacakBelgeParametresi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                MKPMId = item.MKPMId,
                MKPMUid = item.MKPMUid,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                MetotAciklama = item.MetotAciklama,
                LimitBirimiId = item.LimitBirimiId,
                AltLimit = item.AltLimit,
                UstLimit = item.UstLimit

            };
            return entity;
        }
        /// <summary>
        /// An existing entity is updated in place and returned. request.Uid is used only when a new
        /// entity has to be made.
        /// </summary>
        public static BasvuruCikarilacakBelgeParametresi MapRequest(BasvuruYeterlikCikarilacakBelgeParametresiRequest request, BasvuruCikarilacakBelgeParametresi entity = null, MKPM mkpm = null)
        {
            if (entity == null)
            {
                entity = new BasvuruCikarilacakBelgeParametresi { Uid = request.Uid };
            }
            entity.BasvuruUid = request.BasvuruUid;
            entity.LimitBirimiId = entity.LimitBirimiId;
            // The display text is looked up from the entity's own LimitBirimiId through the
            // LimitBirimi enumeration, so it follows the id the entity already has, not a value
            // from the request.
            entity.LimitBirimi = Syvaza.Core.Enumerations.Enumeration.FromValue<Syvaza.Contract.Enumerations.LimitBirimi>(entity.LimitBirimiId).DisplayName;
            entity.AltLimit = entity.AltLimit;
            entity.UstLimit = entity.UstLimit;

            // Unlike BasvuruBelgeParametresiMapper.MapRequest, the MKPM name itself is not copied;
            // only MKPMId and MKPMUid link the row. With mkpm null, all these fields stay
            // unchanged.
            if (mkpm != null)
            {
                entity.MKPMId = mkpm.Id;
                entity.MKPMUid = mkpm.Uid;
                entity.MevzuatId = mkpm.MevzuatId;
                entity.MevzuatUid = mkpm.MevzuatUid;
                entity.Mevzuat = mkpm.Mevzuat;
                entity.KapsamId = mkpm.KapsamId;
                entity.KapsamUid = mkpm.KapsamUid;
                entity.Kapsam = mkpm.Kapsam;
                entity.ParametreId = mkpm.ParametreId;
                entity.ParametreUid = mkpm.ParametreUid;
                entity.Parametre = mkpm.Parametre;
                entity.MetotId = mkpm.MetotId;
                entity.MetotUid = mkpm.MetotUid;
                entity.Metot = mkpm.Metot;
                entity.MetotAciklama = mkpm.MetotAciklama;
            }
            return entity;
        }
    }
}
