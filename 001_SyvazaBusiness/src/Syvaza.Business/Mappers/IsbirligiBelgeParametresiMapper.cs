/*
 * Converts IsbirligiBelgeParametresi records between the entity, its DTO and an incoming request.
 * The Map overloads copy the same field set in both directions, including the usage dates, the
 * IsteyenLaboratuvar pair and the ReferansUid/ReferansTablo reference, but not numeric Id columns.
 * MapRequest fills a new or loaded entity from the request. It then copies Id, Uid and name for
 * two Laboratuvar roles, and the MKPM block, from objects the caller supplies. Both roles share
 * the Laboratuvar type, so the caller must pass them in the right positions.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Data.Entity;
using Syvaza.Contract.Models.Request;

namespace Syvaza.Business.Mappers
{
    public static class IsbirligiBelgeParametresiMapper
    {
        public static IsbirligiBelgeParametresiDto Map(IsbirligiBelgeParametresi item)
        {
            var dto = new IsbirligiBelgeParametresiDto()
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
                KullanimBaslangicTarihi = item.KullanimBaslangicTarihi,
                KullanimBitisTarihi = item.KullanimBitisTarihi,
                IsteyenLaboratuvarUid = item.IsteyenLaboratuvarUid,
                IsteyenLaboratuvar = item.IsteyenLaboratuvar,
                ReferansUid = item.ReferansUid,
                ReferansTablo = item.ReferansTablo,
                MetotAciklama = item.MetotAciklama
            };
            return dto;
        }

        /// <summary>
        /// The returned entity has only Uids and names for its references. LaboratuvarId,
        /// IsteyenLaboratuvarId and the MKPM-related Ids stay at their defaults.
        /// </summary>
        public static IsbirligiBelgeParametresi Map(IsbirligiBelgeParametresiDto item)
        {
            var entity = new IsbirligiBelgeParametresi()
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
                KullanimBaslangicTarihi = item.KullanimBaslangicTarihi,
                KullanimBitisTarihi = item.KullanimBitisTarihi,
                IsteyenLaboratuvarUid = item.IsteyenLaboratuvarUid,
                IsteyenLaboratuvar = item.IsteyenLaboratuvar,
                ReferansUid = item.ReferansUid,
                ReferansTablo = item.ReferansTablo,
                MetotAciklama = item.MetotAciklama
            };
            return entity;
        }

        /// <summary>
        /// laboratuvar and isteyenLaboratuvar have the same type, so swapping the arguments still
        /// compiles and writes each one into the other's columns.
        /// </summary>
        public static IsbirligiBelgeParametresi MapRequest(IsbirligiBelgeParametresiRequest request, IsbirligiBelgeParametresi entity = null,
            MKPM mkpm = null, Laboratuvar laboratuvar = null, Laboratuvar isteyenLaboratuvar = null)
        {
            if (entity == null)
            {
                // A new entity gets the request's Uid; an existing one keeps its own.
                entity = new IsbirligiBelgeParametresi()
                {
                    Uid = request.Uid
                };
            }

            entity.Aciklama = request.Aciklama;
            // ReferansUid and ReferansTablo are copied as a pair with no lookup, so the entity
            // points wherever the request says.
            entity.ReferansUid = request.ReferansUid;
            entity.ReferansTablo = request.ReferansTablo;
            // Both dates are taken as given; nothing here checks that the start comes before the
            // end.
            entity.KullanimBaslangicTarihi = request.KullanimBaslangicTarihi;
            entity.KullanimBitisTarihi = request.KullanimBitisTarihi;
            // Each optional object updates only its own fields, and a null one leaves them as they
            // were. For example, an update with only isteyenLaboratuvar changes the three
            // IsteyenLaboratuvar columns and keeps the current Laboratuvar and MKPM values.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }
            if (isteyenLaboratuvar != null)
            {
                entity.IsteyenLaboratuvarId = isteyenLaboratuvar.Id;
                entity.IsteyenLaboratuvarUid = isteyenLaboratuvar.Uid;
                entity.IsteyenLaboratuvar = isteyenLaboratuvar.Ad;
            }
            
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
