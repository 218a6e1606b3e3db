/*
 * Copies BasvuruBelgeParametresi data field by field between the stored entity and the shapes
 * around it. Map(entity) and Map(dto) convert to and from BasvuruBelgeParametresiDto.
 * Map(LaboratuvarBelgeParametresi, Basvuru) creates a fresh entity for a Basvuru from a
 * laboratory-side record. MapRequest fills a new or existing entity from a request plus an
 * optional MKPM, and ExportMap cuts an entity down to the export columns. No method here reads or
 * writes storage: callers load the MKPM, Basvuru or existing entity and persist the result.
 */
using System;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class BasvuruBelgeParametresiMapper
    {
        /// <summary>
        /// Builds the DTO from the entity. Only the row's own Id and LimitBirimiId are copied as
        /// numeric ids; the numeric ids of MKPM, Mevzuat, Kapsam, Parametre, Metot and
        /// DeneyTalimatlari stay behind, as does the LimitBirimi text.
        /// </summary>
        public static BasvuruBelgeParametresiDto Map(BasvuruBelgeParametresi item)
        {
            var dto = new BasvuruBelgeParametresiDto
            {
                Id = item.Id,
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
                LimitBirimiId = item.LimitBirimiId,
                Altlimit = item.Altlimit,
                Ustlimit = item.Ustlimit,
                DeneyTalimatlari = item.DeneyTalimatlari,
                DeneyTalimatlariUid = item.DeneyTalimatlariUid,
                OlcumBelirsizligiveMetotTeyidi = item.OlcumBelirsizligiveMetotTeyidi,
                OlcumBelirsizligiveMetotTeyidiUid = item.OlcumBelirsizligiveMetotTeyidiUid ,
                OnIslemli = item.OnIslemli,
                Gorus = item.Gorus,
                MetotAciklama = item.MetotAciklama,
                IsDeleted = item.IsDeleted
            };

            return dto;
        }

        /// <summary>
        /// Creates a new row on each call, because the Uid is a fresh Guid in no-dash form, so
        /// mapping the same laboratory record twice gives two distinct entities. The link to the
        /// Basvuru is by its Uid only. OnIslemli, Gorus and IsDeleted are not copied and keep the
        /// entity's defaults.
        /// </summary>
        public static BasvuruBelgeParametresi Map(LaboratuvarBelgeParametresi item, Basvuru basvuru)
        {
            var entity = new BasvuruBelgeParametresi
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                MKPM = item.MKPM,
                MKPMId = item.MKPMId,
                MKPMUid = item.MKPMUid,
                Mevzuat = item.Mevzuat,
                MevzuatId = item.MevzuatId,
                MevzuatUid = item.MevzuatUid,
                Kapsam = item.Kapsam,
                KapsamId = item.KapsamId,
                KapsamUid = item.KapsamUid,
                Parametre = item.Parametre,
                ParametreId = item.ParametreId,
                ParametreUid = item.ParametreUid,
                Metot = item.Metot,
                MetotId = item.MetotId,
                MetotUid = item.MetotUid,
                LimitBirimi = item.LimitBirimi,
                LimitBirimiId = item.LimitBirimiId,
                Altlimit = item.Altlimit,
                Ustlimit = item.Ustlimit,
                BasvuruUid = basvuru.Uid,
                DeneyTalimatlari = item.DeneyTalimatlari,
                DeneyTalimatlariId = item.DeneyTalimatlariId,
                DeneyTalimatlariUid = item.DeneyTalimatlariUid,
                OlcumBelirsizligiveMetotTeyidi = item.OlcumBelirsizligiveMetotTeyidi,
                OlcumBelirsizligiveMetotTeyidiId = item.OlcumBelirsizligiveMetotTeyidiId,
                OlcumBelirsizligiveMetotTeyidiUid = item.OlcumBelirsizligiveMetotTeyidiUid,
                MetotAciklama = item.MetotAciklama
            };

            return entity;
        }

        /// <summary>
        /// Reverse of the first Map, but the row's own Id and the related numeric ids are not set,
        /// so those links carry only Uids and names. LimitBirimi text and LimitBirimiId are copied.
        /// </summary>
        public static BasvuruBelgeParametresi Map(BasvuruBelgeParametresiDto item)
        {
            var entity = new BasvuruBelgeParametresi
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
                LimitBirimi = item.LimitBirimi,
                LimitBirimiId = item.LimitBirimiId,
                Altlimit = item.Altlimit,
                Ustlimit = item.Ustlimit,
                DeneyTalimatlari = item.DeneyTalimatlari,
                DeneyTalimatlariUid = item.DeneyTalimatlariUid,
                OlcumBelirsizligiveMetotTeyidi = item.OlcumBelirsizligiveMetotTeyidi,
                OlcumBelirsizligiveMetotTeyidiUid = item.OlcumBelirsizligiveMetotTeyidiUid,
                OnIslemli = item.OnIslemli,
                Gorus = item.Gorus,
                MetotAciklama = item.MetotAciklama,
                IsDeleted = item.IsDeleted
            };
            return entity;
        }
        /// <summary>
        /// With entity null, a new one is made with request.Uid. Otherwise the given entity is
        /// updated in place and returned, and request.Uid is ignored.
        /// </summary>
        public static BasvuruBelgeParametresi MapRequest(BasvuruYeterlikBelgeParametresiRequest request, BasvuruBelgeParametresi entity = null, MKPM mkpm = null)
        {
            if (entity == null)
            {
                entity = new BasvuruBelgeParametresi { Uid = request.Uid };
            }
            entity.Aciklama = request.Aciklama;
            entity.BasvuruUid = request.BasvuruUid;
            entity.LimitBirimiId = request.LimitBirimiId;
            entity.LimitBirimi = request.LimitBirimi;
            entity.Altlimit = request.Altlimit;
            entity.Ustlimit = request.Ustlimit;
            // Gorus is set to true on every call, whatever the request holds.
            entity.Gorus = true;
            entity.IsDeleted = request.IsDeleted;

          
            // When mkpm is null, every MKPM-derived field keeps its previous value (defaults on a
            // new entity). An update without an MKPM therefore leaves the old Mevzuat, Kapsam,
            // Parametre and Metot in place.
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
                entity.OnIslemli = mkpm.OnIslemli;

            }
            return entity;
        }

        /// <summary>
        /// Keeps only the columns used for export.
        /// </summary>
        public static BelgeParametresiExportDto ExportMap(BasvuruBelgeParametresi item)
        {
            var dto = new BelgeParametresiExportDto
            {
                Mevzuat = item.Mevzuat,
                Kapsam = item.Kapsam,
                Parametre = item.Parametre,
                Metot = item.Metot,
                MetotNumarasi = item.MetotAciklama,
                Altlimit = item.Altlimit,
                Ustlimit = item.Ustlimit
            };

            return dto;
        }

    }
}
