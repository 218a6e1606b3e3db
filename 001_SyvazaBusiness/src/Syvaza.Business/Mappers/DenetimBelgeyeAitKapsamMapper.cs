/*
 * Converts DenetimBelgeyeAitKapsam records between the entity, its DTO and an incoming request.
 * Both Map overloads copy the same field set in opposite directions. That set includes the
 * Guncelleyen and GuncellemeTarihi values but no numeric Id columns and no DenetimUid. MapRequest
 * creates or updates an entity from the request. When an MKPM object is supplied, it also copies
 * the whole MKPM, Mevzuat, Kapsam, Parametre and Metot block from that object.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Data.Entity;
using Syvaza.Contract.Models.Request;

namespace Syvaza.Business.Mappers
{
    public static class DenetimBelgeyeAitKapsamMapper
    {
        public static DenetimBelgeyeAitKapsamDto Map(DenetimBelgeyeAitKapsam item)
        {
            var dto = new DenetimBelgeyeAitKapsamDto()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                MKPMUid = item.MKPMUid,
                MKPM = item.MKPM,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                Gorus = item.Gorus,
                KapsamDurum = item.KapsamDurum,
                MetotAciklama = item.MetotAciklama
            };
            return dto;
        }

        /// <summary>
        /// Rebuilds an entity from a DTO. Id columns and DenetimUid stay at their defaults because
        /// only Uids and names are copied.
        /// </summary>
        public static DenetimBelgeyeAitKapsam Map(DenetimBelgeyeAitKapsamDto item)
        {
            var entity = new DenetimBelgeyeAitKapsam()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                MKPMUid = item.MKPMUid,
                MKPM = item.MKPM,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                Gorus = item.Gorus,
                KapsamDurum = item.KapsamDurum,
                MetotAciklama = item.MetotAciklama
            };
            return entity;
        }

        /// <summary>
        /// Guncelleyen and GuncellemeTarihi are not written here, so on update they keep the loaded
        /// entity's values and on create they stay at their defaults.
        /// </summary>
        public static DenetimBelgeyeAitKapsam MapRequest(DenetimBelgeyeAitKapsamRequest request, DenetimBelgeyeAitKapsam entity = null,
            MKPM mkpm = null)
        {
            if (entity == null)
            {
                // A new entity takes its Uid from the request; a passed-in entity keeps its
                // existing Uid.
                entity = new DenetimBelgeyeAitKapsam()
                {
                    Uid = request.Uid
                };
            }

            // Overwritten on every call, so null values in the request are written through on
            // update.
            entity.Aciklama = request.Aciklama;
            entity.DenetimUid = request.DenetimUid;
            entity.Gorus = request.Gorus;
            entity.KapsamDurum = request.KapsamDurum;
            
            // Skipped when mkpm is null. Otherwise all sixteen MKPM-derived fields are replaced
            // together from one object, so within a call the Id, Uid and name of each reference
            // come from the same source.
            if (mkpm != null)
            {
                entity.MKPMId = mkpm.Id;
                entity.MKPMUid = mkpm.Uid;
                entity.MKPM = mkpm.Ad;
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
