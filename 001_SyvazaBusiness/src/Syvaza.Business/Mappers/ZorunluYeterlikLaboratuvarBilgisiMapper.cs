/*
 * Maps mandatory proficiency laboratory information between the entity, DTO and request forms, and
 * can also build it from loose values. MapRequest and MapString both update a given entity in
 * place or create one. Both then copy laboratory, regulation, scope, parameter and method
 * references from a LaboratuvarBelgeParametresi when one is passed. They differ in where the
 * remaining values come from: MapRequest takes the analysis record number, province id and limit
 * unit from the request. MapString takes a Uid, province name and limit unit as arguments, and the
 * record number from a ZorunluYeterlik's AtamaNumarasi. Entities filled here are the source
 * AnalizYeterlikBelgeParametresiMapper.MapString reads its laboratory fields from.
 */
using Syvaza.Core.Helpers;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class ZorunluYeterlikLaboratuvarBilgisiMapper
    {
        /// <summary>
        /// Entity to DTO, covering the regulation and method references as well as IlId and Il.
        /// </summary>
        public static ZorunluYeterlikLaboratuvarBilgisiDto Map(ZorunluYeterlikLaboratuvarBilgisi item)
        {
            return new ZorunluYeterlikLaboratuvarBilgisiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                BasvuruUid = item.BasvuruUid,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                AnalizKayitNumarasi = item.AnalizKayitNumarasi,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                IlId = item.IlId,
                Il = item.Il,
                LimitBirimiId = item.LimitBirimiId,
            };
        }

        /// <summary>
        /// DTO to a new entity. Only the listed properties are set; all others, including the
        /// numeric Id keys and Olusturan, keep the entity class's defaults.
        /// </summary>
        public static ZorunluYeterlikLaboratuvarBilgisi Map(ZorunluYeterlikLaboratuvarBilgisiDto item)
        {
            return new ZorunluYeterlikLaboratuvarBilgisi
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                BasvuruUid = item.BasvuruUid,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                AnalizKayitNumarasi = item.AnalizKayitNumarasi,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                IlId = item.IlId,
                Il = item.Il,
                LimitBirimiId = item.LimitBirimiId,
            };
        }

        /// <summary>
        /// Updates entity from the request, or creates one when entity is null, and returns that
        /// same instance.
        /// </summary>
        public static ZorunluYeterlikLaboratuvarBilgisi MapRequest(ZorunluYeterlikLaboratuvarBilgisiRequest request, ZorunluYeterlikLaboratuvarBilgisi entity = null, LaboratuvarBelgeParametresi laboratuvarBelgeParametresi = null)
        {
            // The request Uid applies only to a newly created entity; an existing one keeps its
            // Uid.
            if (entity == null)
            {
                entity = new ZorunluYeterlikLaboratuvarBilgisi
                {
                    Uid = request.Uid,
                };
            }

            // Olusturan gets request.Guncelleyen; Guncelleyen is not written here.
            entity.Olusturan = request.Guncelleyen;
            entity.BasvuruUid = request.BasvuruUid;
            entity.AnalizKayitNumarasi = request.AnalizKayitNumarasi;
            entity.IlId = request.IlId;
            entity.LimitBirimiId = request.LimitBirimiId;
            // The limit unit text is taken from the request as given, not looked up from
            // LimitBirimiId, so the id and text are only as consistent as the request makes them.
            entity.LimitBirimi = request.LimitBirimi;
            // The limit unit is not taken from this record. When the record is null, every
            // reference field keeps its earlier value.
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

            }

            return entity;
        }


        /// <summary>
        /// Unlike MapRequest, this always overwrites Uid, even on an existing entity, and it sets
        /// Guncelleyen along with Olusturan.
        /// </summary>
        public static ZorunluYeterlikLaboratuvarBilgisi MapString(
          string uid,
          int guncelleyen,
          string basvuruUid,
          string il,
          string limitBirimi,
          int limitBirimiId,
          ZorunluYeterlikLaboratuvarBilgisi entity = null,
          LaboratuvarBelgeParametresi laboratuvarBelgeParametresi = null,
          ZorunluYeterlik zorunluYeterlik= null)
        {
            if (entity == null)
            {
                entity = new ZorunluYeterlikLaboratuvarBilgisi
                {
                   
                };
            }

            entity.Uid = uid;
            entity.Guncelleyen = guncelleyen;
            entity.Olusturan = guncelleyen;
            entity.BasvuruUid = basvuruUid;
            // Only the province name is set; IlId is not touched here.
            entity.Il = il;
            entity.LimitBirimiId = limitBirimiId;
            entity.LimitBirimi = limitBirimi;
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

            }

            // AnalizKayitNumarasi is filled from the assignment number. When zorunluYeterlik is
            // null, the entity keeps its current value.
            if(zorunluYeterlik!= null)
            {
                entity.AnalizKayitNumarasi = zorunluYeterlik.AtamaNumarasi;
            }
            return entity;
        }

    }
}
