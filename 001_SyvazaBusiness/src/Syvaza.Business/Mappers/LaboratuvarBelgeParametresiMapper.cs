/*
 * Moves LaboratuvarBelgeParametresi rows between entity, DTO, export and request shapes, and
 * builds such a row from a BasvuruBelgeParametresi. The MKPM group of fields (MKPM, Mevzuat,
 * Kapsam, Parametre, Metot with their names, ids and uids) is either copied from a source row or,
 * in MapRequest, taken from an MKPM record. Map on the entity, Map on BasvuruBelgeParametresi and
 * ExportMap are extension methods, so they can be called as item.Map(), item.Map(laboratuvar) and
 * item.ExportMap(). The mappings carry different field sets, so a round trip does not restore
 * every property.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class LaboratuvarBelgeParametresiMapper
    {
        /// <summary>
        /// Extension form, so entity.Map() yields the DTO. It copies MevzuatId, KapsamId,
        /// ParametreId, MetotId and LimitBirimiId, but not MKPMId or the LimitBirimi text, so those
        /// stay at the DTO's defaults.
        /// </summary>
        public static LaboratuvarBelgeParametresiDto Map(this LaboratuvarBelgeParametresi item)
        {
            return new LaboratuvarBelgeParametresiDto()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                MKPMUid = item.MKPMUid,
                MKPM = item.MKPM,
                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
                MevzuatId = item.MevzuatId,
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
                KapsamId = item.KapsamId,
                ParametreId = item.ParametreId,
                MetotId = item.MetotId,
                BasvuruUid = item.BasvuruUid,
                LaboratuvarUid = item.LaboratuvarUid,
                OlcumBelirsizligiveMetotTeyidi = item.OlcumBelirsizligiveMetotTeyidi,
                OlcumBelirsizligiveMetotTeyidiUid = item.OlcumBelirsizligiveMetotTeyidiUid,
                Gorus = item.Gorus,
                MetotAciklama = item.MetotAciklama,
                MKPMGecerlilikBaslangicTarihi = item.MKPMGecerlilikBaslangicTarihi,
                MKPMGecerlilikBitisTarihi = item.MKPMGecerlilikBitisTarihi
            };
        }

        /// <summary>
        /// Reduced projection for LaboratuvarIsbirligiParametresiDto. It keeps MKPM, Kapsam,
        /// Parametre and Metot with their ids and uids. It drops Mevzuat, the limit values, the
        /// DeneyTalimatlari and OlcumBelirsizligiveMetotTeyidi references, Gorus and the MKPM
        /// validity dates.
        /// </summary>
        public static LaboratuvarIsbirligiParametresiDto MapIsbirligi(LaboratuvarBelgeParametresi item)
        {
            return new LaboratuvarIsbirligiParametresiDto()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                MKPMUid = item.MKPMUid,
                MKPM = item.MKPM,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                KapsamId = item.KapsamId,
                ParametreId = item.ParametreId,
                MetotId = item.MetotId,
                BasvuruUid = item.BasvuruUid,
                LaboratuvarUid = item.LaboratuvarUid,
                MetotAciklama = item.MetotAciklama
            };
        }

        /// <summary>
        /// Builds a list entry whose value is the MKPM Uid rather than the row's own Uid. The label
        /// joins four names with " - ". For example, Mevzuat "A", Kapsam "B", Parametre "C" and
        /// Metot "D" give "A - B - C - D". A null name formats as an empty slot, as in "A -  - C -
        /// D".
        /// </summary>
        public static LaboratuvarBelgeParametresiDto MapSelectList(LaboratuvarBelgeParametresi item)
        {
            return new LaboratuvarBelgeParametresiDto()
            {
                Uid = item.MKPMUid,
                Ad = string.Format("{0} - {1} - {2} - {3}",item.Mevzuat,item.Kapsam,item.Parametre,item.Metot)
            };
        }

        /// <summary>
        /// Reverse of the entity-to-DTO Map, but it sets none of MKPMId, MevzuatId, KapsamId,
        /// ParametreId or MetotId, and no BasvuruUid, so those stay at the entity's defaults. It
        /// does read LimitBirimi, which the forward Map never fills.
        /// </summary>
        public static LaboratuvarBelgeParametresi Map(LaboratuvarBelgeParametresiDto item)
        {
            return new LaboratuvarBelgeParametresi()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                MKPMUid = item.MKPMUid,
                MKPM = item.MKPM,
                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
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
                DeneyTalimatlari= item.DeneyTalimatlari,
                DeneyTalimatlariUid= item.DeneyTalimatlariUid,
                LaboratuvarUid = item.LaboratuvarUid,
                OlcumBelirsizligiveMetotTeyidi = item.OlcumBelirsizligiveMetotTeyidi,
                OlcumBelirsizligiveMetotTeyidiUid = item.OlcumBelirsizligiveMetotTeyidiUid,
                Gorus = item.Gorus,
                MetotAciklama = item.MetotAciklama,
                MKPMGecerlilikBaslangicTarihi=item.MKPMGecerlilikBaslangicTarihi,
                MKPMGecerlilikBitisTarihi=item.MKPMGecerlilikBitisTarihi
            };
        }

        /// <summary>
        /// The new row reuses the source's Uid. It copies every name/Id/Uid triple for MKPM,
        /// Mevzuat, Kapsam, Parametre, Metot, DeneyTalimatlari and OlcumBelirsizligiveMetotTeyidi.
        /// The laboratory name, Id and Uid come from the laboratuvar argument, and a null
        /// laboratuvar throws when its Ad is read. The MKPM validity dates are not copied.
        /// </summary>
        public static LaboratuvarBelgeParametresi Map(this BasvuruBelgeParametresi item, Laboratuvar laboratuvar)
        {
            return new LaboratuvarBelgeParametresi()
            {
                Uid = item.Uid,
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
                BasvuruUid = item.BasvuruUid,
                DeneyTalimatlari = item.DeneyTalimatlari,
                DeneyTalimatlariId = item.DeneyTalimatlariId,
                DeneyTalimatlariUid = item.DeneyTalimatlariUid,
                OlcumBelirsizligiveMetotTeyidi = item.OlcumBelirsizligiveMetotTeyidi,
                OlcumBelirsizligiveMetotTeyidiId = item.OlcumBelirsizligiveMetotTeyidiId,
                OlcumBelirsizligiveMetotTeyidiUid = item.OlcumBelirsizligiveMetotTeyidiUid,
                Laboratuvar = laboratuvar.Ad,
                LaboratuvarId = laboratuvar.Id,
                LaboratuvarUid = laboratuvar.Uid,
                Gorus = item.Gorus,
                MetotAciklama = item.MetotAciklama
            };
        }

        /// <summary>
        /// Applies a LaboratuvarDetayAdim4Request to a new or existing row. Only Aciklama and the
        /// limit fields come from the request. The MKPM-derived fields are written only when an
        /// mkpm is passed. Without one, an existing entity keeps its current MKPM data and a new
        /// entity has none.
        /// </summary>
        public static LaboratuvarBelgeParametresi MapRequest(LaboratuvarDetayAdim4Request request, LaboratuvarBelgeParametresi entity = null,MKPM mkpm = null)
        {
            // Uid is set from the request only for a new row; a passed-in entity keeps its own
            // Uid.
            if (entity == null)
            {
                entity = new LaboratuvarBelgeParametresi
                {
                    Uid = request.Uid
                };
            }
            // These five assignments run on every call, so whatever the request holds, including
            // empty values, replaces the stored Aciklama, limit unit and limit bounds.
            entity.Aciklama = request.Aciklama;
            entity.LimitBirimiId = request.LimitBirimiId;
            entity.LimitBirimi = request.LimitBirimi;
            entity.Altlimit = request.Altlimit;
            entity.Ustlimit = request.Ustlimit;

            // All MKPM-related names, ids and uids are copied together from the same MKPM record,
            // so the Mevzuat, Kapsam, Parametre and Metot on the row match the chosen MKPM. The
            // MKPM validity dates are not taken from it here.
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

        /// <summary>
        /// Extension method producing a flat export shape with names, limits, Gorus and
        /// MetotAciklama only. No Uid or Id values are included, and Laboratuvar is the name as
        /// stored on the row.
        /// </summary>
        public static LaboratuvarBelgeParametresiExportDto ExportMap(this LaboratuvarBelgeParametresi item)
        {
            return new LaboratuvarBelgeParametresiExportDto()
            {
                Mevzuat = item.Mevzuat,
                Kapsam = item.Kapsam,
                Parametre = item.Parametre,
                Metot = item.Metot,
                LimitBirimi = item.LimitBirimi,
                Altlimit = item.Altlimit,
                Ustlimit = item.Ustlimit,
                Laboratuvar = item.Laboratuvar,
                Gorus = item.Gorus,
                MetotAciklama = item.MetotAciklama
            };
        }
    }
}
