/*
 * Converts collaboration-parameter records between the stored entity, its DTO and the incoming
 * request, with no shared state between the static methods. One overload copies a laboratory-level
 * LaboratuvarIsbirligiParametresi into a new application-level record tied to a Basvuru.
 * MapRequest either fills a fresh entity or updates the one passed in. It then overlays laboratory
 * and MKPM data only when those objects are supplied, so callers can update request fields alone
 * without clearing the linked references.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public static class BasvuruIsbirligiParametresiMapper
    {
        /// <summary>
        /// Only Uid and display-text fields cross into the DTO; numeric Id columns, Aktif and
        /// BasvuruUid are not set on the result.
        /// </summary>
        public static BasvuruIsbirligiParametresiDto Map(BasvuruIsbirligiParametresi item)
        {
            var dest = new BasvuruIsbirligiParametresiDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                BaslangicTarihi = item.BaslangicTarihi,
                BitisTarihi = item.BitisTarihi,
                IsbirligiTipiId = item.IsbirligiTipiId,
                IsbirligiTipi = item.IsbirligiTipi,
                LaboratuvarUid = item.LaboratuvarUid,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                Laboratuvar = item.Laboratuvar,
                YurtDisiLaboratuvarAdi = item.YurtDisiLaboratuvarAdi,
                YurtDisiKpm = item.YurtDisiKpm,
                MetotAciklama = item.MetotAciklama
            };
            return dest;
        }

        /// <summary>
        /// Each call yields a distinct record because a new Guid is generated, so copying the same
        /// source twice gives two rows. The laboratory fields are taken from the source's
        /// IsBirligiLaboratuvar members (the partner laboratory), and basvuru must be non-null
        /// because its Uid is read directly.
        /// </summary>
        public static BasvuruIsbirligiParametresi Map(LaboratuvarIsbirligiParametresi item, Basvuru basvuru)
        {
            var dest = new BasvuruIsbirligiParametresi
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Ad = item.Ad,
                BaslangicTarihi = item.BaslangicTarihi,
                BitisTarihi = item.BitisTarihi,
                IsbirligiTipi = item.IsbirligiTipi,
                IsbirligiTipiId = item.IsbirligiTipiId,
                YurtDisiLaboratuvarAdi = item.YurtDisiLaboratuvarAdi,
                YurtDisiKpm = item.YurtDisiKpm,

                Laboratuvar = item.IsBirligiLaboratuvar,
                LaboratuvarId = item.IsBirligiLaboratuvarId,
                LaboratuvarUid = item.IsBirligiLaboratuvarUid,

                Kapsam = item.Kapsam,
                KapsamId = item.KapsamId,
                KapsamUid = item.KapsamUid,

                Parametre = item.Parametre,
                ParametreId = item.ParametreId,
                ParametreUid = item.ParametreUid,

                BasvuruUid = basvuru.Uid,

                Metot = item.Metot,
                MetotId = item.MetotId,
                MetotUid = item.MetotUid,

                Aciklama = item.Aciklama,
                Aktif = item.Aktif,

                MetotAciklama = item.MetotAciklama
            };
            return dest;
        }

        /// <summary>
        /// Reverse of the entity-to-DTO copy, except that the IsbirligiTipi text, BasvuruUid and
        /// numeric Id columns are left at their defaults on the new entity.
        /// </summary>
        public static BasvuruIsbirligiParametresi Map(BasvuruIsbirligiParametresiDto item)
        {
            var dest = new BasvuruIsbirligiParametresi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                BaslangicTarihi = item.BaslangicTarihi,
                BitisTarihi = item.BitisTarihi,
                IsbirligiTipiId = item.IsbirligiTipiId,
                LaboratuvarUid = item.LaboratuvarUid,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                Laboratuvar = item.Laboratuvar,
                YurtDisiLaboratuvarAdi = item.YurtDisiLaboratuvarAdi,
                YurtDisiKpm = item.YurtDisiKpm,
                MetotAciklama = item.MetotAciklama
            };
            return dest;
        }

        /// <summary>
        /// A passed entity is modified in place and returned; request.Uid is used only when a new
        /// entity has to be created.
        /// </summary>
        public static BasvuruIsbirligiParametresi MapRequest(BasvuruYeterlikIsbirligiParametresiRequest request, BasvuruIsbirligiParametresi entity = null, Laboratuvar laboratuvar = null, MKPM mkpm = null)
        {
            entity = entity ?? new BasvuruIsbirligiParametresi
            {
                Uid = request.Uid
            };

            entity.Aciklama = request.Aciklama;
            entity.BaslangicTarihi = request.BaslangicTarihi;
            entity.BitisTarihi = request.BitisTarihi;
            entity.YurtDisiLaboratuvarAdi = request.YurtDisiLaboratuvarAdi;
            entity.YurtDisiKpm = request.YurtDisiKpm;
            entity.IsbirligiTipiId = request.IsbirligiTipiId;
            // The type text is looked up from the id, so IsbirligiTipiId 2 stores the DisplayName
            // of the IsbirligiTipi whose value is 2, keeping the id and text in step.
            entity.IsbirligiTipi= Enumeration.FromValue<IsbirligiTipi>(request.IsbirligiTipiId).DisplayName;
            entity.BasvuruUid = request.BasvuruUid;
            // With no laboratory given, any laboratory fields already on an existing entity are
            // kept as they were.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            // A single MKPM supplies scope, parameter and method together, plus its own Id, Uid
            // and name, so these links always change as one set.
            if(mkpm != null)
            {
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
    }
}
