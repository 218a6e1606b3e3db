/*
 * Translates laboratory cooperation parameter records among the entity, its DTO, a
 * document-parameter DTO, an export DTO, a select-list item, an application-stage record and a
 * step-5 detail request. The entity-to-DTO and DTO-to-entity maps copy matching fields. MapBelge
 * keeps only the laboratory, scope, parameter, method and regulation part, and ExportMap keeps
 * seven descriptive fields. MapRequest creates or updates an entity in place and fills the linked
 * laboratory and MKPM fields only from arguments that are not null.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Enum = System.Enum;

namespace Syvaza.Business.Mappers
{
    public static class LaboratuvarIsbirligiParametresiMapper
    {
        /// <summary>
        /// The entity spells the partner laboratory fields IsBirligi while the DTO spells them
        /// Isbirligi. Both pairs are copied across here and in the reverse Map below.
        /// </summary>
        public static LaboratuvarIsbirligiParametresiDto Map(LaboratuvarIsbirligiParametresi item) => new LaboratuvarIsbirligiParametresiDto()
        {
            Uid = item.Uid,
            Ad = item.Ad,
            Aciklama = item.Aciklama,
            Aktif = item.Aktif,
            BaslangicTarihi = item.BaslangicTarihi,
            BitisTarihi = item.BitisTarihi,
            YurtDisiKpm = item.YurtDisiKpm,
            YurtDisiLaboratuvarAdi = item.YurtDisiLaboratuvarAdi,
            IsbirligiTipiId = item.IsbirligiTipiId,
            LaboratuvarUid = item.LaboratuvarUid,
            Laboratuvar = item.Laboratuvar,
            KapsamUid = item.KapsamUid,
            Kapsam = item.Kapsam,
            ParametreUid = item.ParametreUid,
            Parametre = item.Parametre,
            MetotUid = item.MetotUid,
            Metot = item.Metot,
            Mevzuat = item.Mevzuat,
            MevzuatUid = item.MevzuatUid,
            MevzuatId = item.MevzuatId,
            MKPMUid = item.MKPMUid,
            MKPM = item.MKPM,
            IsbirligiLaboratuvarUid = item.IsBirligiLaboratuvarUid,
            IsbirligiLaboratuvar = item.IsBirligiLaboratuvar,
            MetotAciklama = item.MetotAciklama,
        };

        /// <summary>
        /// This is an extension method, so it can be called as entity.MapBelge(). Dates,
        /// cooperation type and foreign laboratory details are not part of the result.
        /// </summary>
        public static LaboratuvarBelgeParametresiDto MapBelge(this LaboratuvarIsbirligiParametresi item) => new LaboratuvarBelgeParametresiDto()
        {
            Uid = item.Uid,
            Ad = item.Ad,
            Aciklama = item.Aciklama,
            Aktif = item.Aktif,
            LaboratuvarUid = item.LaboratuvarUid,
            Laboratuvar = item.Laboratuvar,
            KapsamUid = item.KapsamUid,
            Kapsam = item.Kapsam,
            ParametreUid = item.ParametreUid,
            Parametre = item.Parametre,
            MetotUid = item.MetotUid,
            Metot = item.Metot,
            MKPMUid = item.MKPMUid,
            MKPM = item.MKPM,
            MetotAciklama = item.MetotAciklama,
            Mevzuat = item.Mevzuat,
            MevzuatUid = item.MevzuatUid,
            MevzuatId = item.MevzuatId,
        };

        public static LaboratuvarIsbirligiParametresi Map(LaboratuvarIsbirligiParametresiDto item) => new LaboratuvarIsbirligiParametresi()
        {
            Uid = item.Uid,
            Ad = item.Ad,
            Aciklama = item.Aciklama,
            Aktif = item.Aktif,
            BaslangicTarihi = item.BaslangicTarihi,
            BitisTarihi = item.BitisTarihi,
            IsbirligiTipiId = item.IsbirligiTipiId,
            LaboratuvarUid = item.LaboratuvarUid,
            Laboratuvar = item.Laboratuvar,
            KapsamUid = item.KapsamUid,
            Kapsam = item.Kapsam,
            ParametreUid = item.ParametreUid,
            Parametre = item.Parametre,
            MetotUid = item.MetotUid,
            Metot = item.Metot,
            MKPMUid = item.MKPMUid,
            MKPM = item.MKPM,
            IsBirligiLaboratuvarUid = item.IsbirligiLaboratuvarUid,
            IsBirligiLaboratuvar = item.IsbirligiLaboratuvar,
            YurtDisiLaboratuvarAdi = item.YurtDisiLaboratuvarAdi,
            YurtDisiKpm = item.YurtDisiKpm,
            MetotAciklama = item.MetotAciklama,
            Mevzuat = item.Mevzuat,
            MevzuatUid = item.MevzuatUid,
            MevzuatId = item.MevzuatId,
        };

        /// <summary>
        /// Turns an application record into a laboratory's own record. The laboratory named in the
        /// application record becomes the partner laboratory (IsBirligiLaboratuvar, its Id and
        /// Uid), while the owning laboratory comes from the laboratuvar argument, which must not be
        /// null. A fresh Uid is generated from a new Guid, and BasvuruUid is copied so the link to
        /// the application stays.
        /// </summary>
        public static LaboratuvarIsbirligiParametresi Map(BasvuruIsbirligiParametresi item, Laboratuvar laboratuvar) => new LaboratuvarIsbirligiParametresi()
        {
            Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
            Ad = item.Ad,
            BaslangicTarihi = item.BaslangicTarihi,
            BitisTarihi = item.BitisTarihi,
            IsbirligiTipi = item.IsbirligiTipi,
            IsbirligiTipiId = item.IsbirligiTipiId,
            YurtDisiLaboratuvarAdi = item.YurtDisiLaboratuvarAdi,
            YurtDisiKpm = item.YurtDisiKpm,
            IsBirligiLaboratuvar = item.Laboratuvar,
            IsBirligiLaboratuvarId = item.LaboratuvarId,
            IsBirligiLaboratuvarUid = item.LaboratuvarUid,
            Kapsam = item.Kapsam,
            KapsamId = item.KapsamId,
            KapsamUid = item.KapsamUid,
            Parametre = item.Parametre,
            ParametreId = item.ParametreId,
            ParametreUid = item.ParametreUid,
            BasvuruUid = item.BasvuruUid,
            Metot = item.Metot,
            MetotId = item.MetotId,
            MetotUid = item.MetotUid,
            MKPMId = item.MKPMId,
            MKPMUid = item.MKPMUid,
            MKPM = item.MKPM,
            Aciklama = item.Aciklama,
            Aktif = item.Aktif,
            Laboratuvar = laboratuvar.Ad,
            LaboratuvarId = laboratuvar.Id,
            LaboratuvarUid = laboratuvar.Uid,
            MetotAciklama = item.MetotAciklama,
        };

        /// <summary>
        /// Only these seven fields reach the export; Uid, scope, parameter and method are left out.
        /// Laboratuvar is the owning laboratory's name and IsbirligiTipi is the stored type text.
        /// </summary>
        public static LaboratuvarIsbirligiParametresiExportDto ExportMap(LaboratuvarIsbirligiParametresi item) => new LaboratuvarIsbirligiParametresiExportDto()
        {
            Aciklama = item.Aciklama,
            BaslangicTarihi = item.BaslangicTarihi,
            BitisTarihi = item.BitisTarihi,
            YurtDisiKpm = item.YurtDisiKpm,
            YurtDisiLaboratuvarAdi = item.YurtDisiLaboratuvarAdi,
            IsbirligiTipi = item.IsbirligiTipi,
            Laboratuvar = item.Laboratuvar,
        };

        /// <summary>
        /// An existing entity is changed in place and keeps its Uid, while a new one takes
        /// request.Uid. Request fields always overwrite. The three related objects are optional,
        /// and each null one leaves its group of fields as it was.
        /// </summary>
        public static LaboratuvarIsbirligiParametresi MapRequest(LaboratuvarDetayAdim5Request request, LaboratuvarIsbirligiParametresi entity = null,
            Laboratuvar laboratuvar = null, MKPM mkpm = null, Laboratuvar laboratuvarIsbirligi = null)
        {
            if (entity is null)
            {
                entity = new LaboratuvarIsbirligiParametresi()
                {
                    Uid = request.Uid,
                };
            }

            entity.Aciklama = request.Aciklama;
            entity.Aktif = request.Aktif;

            entity.BaslangicTarihi = request.BaslangicTarihi;
            entity.BitisTarihi = request.BitisTarihi;
            entity.YurtDisiLaboratuvarAdi = request.YurtDisiLaboratuvarAdi;
            entity.YurtDisiKpm = request.YurtDisiKpm;
            entity.IsbirligiTipiId = request.IsbirligiTipiId;
            // The stored text is the DisplayName of the IsbirligiTipi member whose value is
            // IsbirligiTipiId, so it follows the id set just above.
            entity.IsbirligiTipi = Core.Enumerations.Enumeration.FromValue<Contract.Enumerations.IsbirligiTipi>(request.IsbirligiTipiId).DisplayName;
            entity.BasvuruUid = request.BasvuruUid;

            if (!(laboratuvar is null))
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            // laboratuvarIsbirligi is the partner laboratory and fills the IsBirligi fields. It is
            // distinct from laboratuvar above, which is the owner.
            if (!(laboratuvarIsbirligi is null))
            {
                entity.IsBirligiLaboratuvarId = laboratuvarIsbirligi.Id;
                entity.IsBirligiLaboratuvarUid = laboratuvarIsbirligi.Uid;
                entity.IsBirligiLaboratuvar = laboratuvarIsbirligi.Ad;
            }

            // The MKPM object supplies the whole regulation, scope, parameter and method chain at
            // once, with the Id, Uid and name of each. It also supplies its own Id, Uid and name
            // and its method note.
            if (!(mkpm is null))
            {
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
                entity.MKPMId = mkpm.Id;
                entity.MKPMUid = mkpm.Uid;
                entity.MKPM = mkpm.Ad;
                entity.MetotAciklama = mkpm.MetotAciklama;
            }

            return entity;
        }

        /// <summary>
        /// Builds a select-list entry keyed by the MKPM Uid rather than the record's own Uid and
        /// labelled by scope, parameter and method. For Kapsam "Su", Parametre "pH" and Metot "M1"
        /// the label is "Su - pH - M1". A null part interpolates as empty text, giving for example
        /// "Su -  - M1".
        /// </summary>
        public static LaboratuvarIsbirligiParametresiDto MapSelectList(LaboratuvarIsbirligiParametresi item) => new LaboratuvarIsbirligiParametresiDto()
        {
            Uid = item.MKPMUid,
            Ad = $"{item.Kapsam} - {item.Parametre} - {item.Metot}"
        };
    }
}
