/*
 * Converts EmisyonBelgeParametresi records between the entity, its DTO, a
 * LaboratuvarBelgeParametresiDto and an incoming request. The two Map overloads mirror each other
 * over the same fields. MapEmisyonBelgeParam is an extension method that projects the entity into
 * a LaboratuvarBelgeParametresiDto with the same values except OlcumSuresi. MapRequest writes
 * request values into a new or loaded entity. It takes the MKPM block and the Laboratuvar Id, Uid
 * and name from objects the caller has already looked up, and either lookup may be omitted.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Data.Entity;
using Syvaza.Contract.Models.Request;

namespace Syvaza.Business.Mappers
{
    public static class EmisyonBelgeParametresiMapper
    {
        public static EmisyonBelgeParametresiDto Map(EmisyonBelgeParametresi item)
        {
            var dto = new EmisyonBelgeParametresiDto()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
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
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                OlcumSuresi = item.OlcumSuresi,
                MetotAciklama = item.MetotAciklama
            };
            return dto;
        }

        /// <summary>
        /// Callable as item.MapEmisyonBelgeParam(). OlcumSuresi is not copied, so a value passed
        /// through this projection loses it.
        /// </summary>
        public static LaboratuvarBelgeParametresiDto MapEmisyonBelgeParam(this EmisyonBelgeParametresi item)
        {
            var dto = new LaboratuvarBelgeParametresiDto()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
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
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                MetotAciklama = item.MetotAciklama
            };
            return dto;
        }

        /// <summary>
        /// Id columns and EmisyonUid are not copied and stay at their defaults on the returned
        /// entity.
        /// </summary>
        public static EmisyonBelgeParametresi Map(EmisyonBelgeParametresiDto item)
        {
            var entity = new EmisyonBelgeParametresi()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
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
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                OlcumSuresi = item.OlcumSuresi,
                MetotAciklama = item.MetotAciklama
            };
            return entity;
        }

        /// <summary>
        /// mkpm and laboratuvar are independent: pass either, both or neither. Each one left null
        /// leaves its fields untouched.
        /// </summary>
        public static EmisyonBelgeParametresi MapRequest(EmisyonBelgeParametresiRequest request, EmisyonBelgeParametresi entity = null,
            MKPM mkpm = null, Laboratuvar laboratuvar = null)
        {
            if (entity == null)
            {
                // Uid is assigned only when creating; an existing entity keeps its own.
                entity = new EmisyonBelgeParametresi()
                {
                    Uid = request.Uid
                };
            }

            // Taken from the request on every call, whether creating or updating.
            entity.Aciklama = request.Aciklama;
            entity.EmisyonUid = request.EmisyonUid;
            entity.OlcumSuresi = request.OlcumSuresi;
            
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
            // Only the three Laboratuvar columns change here. For example, a laboratuvar with Id 3
            // sets LaboratuvarId to 3 and copies that row's Uid and Ad, leaving the MKPM fields
            // set above as they are.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            return entity;
        }

    }
}
