/*
 * Converts proficiency-analysis document parameter records between the data entity and its DTO. It
 * also fills an entity from loose values plus a ZorunluYeterlikLaboratuvarBilgisi record. The two
 * Map overloads are plain field copies in opposite directions over the same set of fields, so a
 * round trip keeps only those fields; numeric keys such as LaboratuvarId are in neither copy.
 * MapString is the only method here that stamps AnalizTarihi and Olusturan. It is also where
 * laboratory data held on a ZorunluYeterlikLaboratuvarBilgisi entity, the type built by
 * ZorunluYeterlikLaboratuvarBilgisiMapper, is copied onto a parameter line.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public class AnalizYeterlikBelgeParametresiMapper
    {
        /// <summary>
        /// Entity to DTO. It reads item directly, so a null argument throws NullReferenceException.
        /// </summary>
        public static AnalizYeterlikBelgeParametresiDto Map(AnalizYeterlikBelgeParametresi item)
        {
            return new AnalizYeterlikBelgeParametresiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                AnalizYeterlikUid = item.AnalizYeterlikUid,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                Deger = item.Deger,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                DedeksiyonLimit = item.DedeksiyonLimit,
                LimitBirimiId = item.LimitBirimiId,
                MetotAciklama = item.MetotAciklama,
            };
        }

        /// <summary>
        /// DTO to a new, unsaved entity. Every property not listed here, including the numeric Id
        /// keys and Olusturan, keeps the entity class's default value, so callers that need those
        /// must set them afterwards.
        /// </summary>
        public static AnalizYeterlikBelgeParametresi Map(AnalizYeterlikBelgeParametresiDto item)
        {
            return new AnalizYeterlikBelgeParametresi
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                AnalizYeterlikUid = item.AnalizYeterlikUid,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                Deger = item.Deger,
                DedeksiyonLimit = item.DedeksiyonLimit,
                LimitBirimiId = item.LimitBirimiId,
                MetotAciklama = item.MetotAciklama,
            };
        }

        
        /// <summary>
        /// Fills an entity for one analysis parameter line. When entity is given, it is changed in
        /// place and the same instance is returned; otherwise a fresh one is created. The scalar
        /// fields are always overwritten, and the laboratory block is copied only when
        /// laboratuvarBelgeParametresi is non-null.
        /// </summary>
        public static AnalizYeterlikBelgeParametresi MapString(
            string uid,
            int guncelleyen,
            string analizYeterlikUid,
            string analizKayitNumarasi,
            bool dedeksiyonLimit,
            AnalizYeterlikBelgeParametresi entity = null,
            ZorunluYeterlikLaboratuvarBilgisi laboratuvarBelgeParametresi = null)
        {
            if (entity == null)
            {
                entity = new AnalizYeterlikBelgeParametresi();
            }

            entity.Uid = uid;
            entity.Guncelleyen = guncelleyen;
            // Olusturan gets the same user as Guncelleyen, so an existing entity passed in also
            // has its creator overwritten by the current updater.
            entity.Olusturan = guncelleyen;
            entity.AnalizYeterlikUid = analizYeterlikUid;
            entity.DedeksiyonLimit = dedeksiyonLimit;
            // This is the local server time at the moment of mapping, not a value from the caller,
            // and every call restamps it.
            entity.AnalizTarihi = DateTime.Now;

            // When this is null, the laboratory, regulation, scope, parameter, method and
            // limit-unit fields keep whatever the entity already had. Each reference is copied as
            // numeric Id, Uid and name together, so the line stays consistent with its source
            // record.
            if (laboratuvarBelgeParametresi != null)
            {
                entity.LaboratuvarId = laboratuvarBelgeParametresi.LaboratuvarId;
                entity.LaboratuvarUid = laboratuvarBelgeParametresi.LaboratuvarUid;
                entity.Laboratuvar = laboratuvarBelgeParametresi.Laboratuvar;
                entity.MevzuatId = laboratuvarBelgeParametresi.MevzuatId;
                entity.MevzuatUid = laboratuvarBelgeParametresi.MevzuatUid;
                entity.Mevzuat = laboratuvarBelgeParametresi.Mevzuat;
                entity.KapsamId = laboratuvarBelgeParametresi.KapsamId;
                entity.KapsamUid = laboratuvarBelgeParametresi.KapsamUid;
                entity.Kapsam = laboratuvarBelgeParametresi.Kapsam;
                entity.ParametreId = laboratuvarBelgeParametresi.ParametreId;
                entity.ParametreUid = laboratuvarBelgeParametresi.ParametreUid;
                entity.Parametre = laboratuvarBelgeParametresi.Parametre;
                entity.MetotId = laboratuvarBelgeParametresi.MetotId;
                entity.MetotUid = laboratuvarBelgeParametresi.MetotUid;
                entity.Metot = laboratuvarBelgeParametresi.Metot;
                entity.LimitBirimi = laboratuvarBelgeParametresi.LimitBirimi;
                entity.LimitBirimiId = laboratuvarBelgeParametresi.LimitBirimiId;
                entity.MetotAciklama = laboratuvarBelgeParametresi.MetotAciklama;
            }

            return entity;
        }



    }
}
