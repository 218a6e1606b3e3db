/*
 * Converts laboratory-staff records between the stored entity, its DTO and incoming requests. Map
 * copies fields both ways between EmisyonLaboratuvarPersoneli and its DTO. MapIsbirligi fills the
 * same DTO from an IsbirligiLaboratuvarPersoneli so both kinds of record share one shape.
 * MapRequest creates or updates an entity from a request, taking the staff member and laboratory
 * details from a separately supplied LaboratuvarPersoneli instead of the request.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Helpers;
using Syvaza.Data;
using Syvaza.Data.Entity;
using System;


namespace Syvaza.Business.Mappers
{
    public static class EmisyonLaboratuvarPersoneliMapper
    {
        public static EmisyonLaboratuvarPersoneliDto Map(EmisyonLaboratuvarPersoneli item)
        {
            return new EmisyonLaboratuvarPersoneliDto
            {
                // Emisyon Laboratuvar Personeli Bilgileri
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,

                LaboratuvarPersoneli = item.LaboratuvarPersoneli,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                
                Aktif = item.Aktif,
                Tur = item.Tur
            };
        }

        /// <summary>
        /// ReferansUid of the cooperation record stands in the EmisyonUid slot, and the staff name
        /// gets the laboratory appended, so "P" at laboratory "L" becomes "P ( L )". Tur is left at
        /// the DTO's default because it is not copied.
        /// </summary>
        public static EmisyonLaboratuvarPersoneliDto MapIsbirligi(IsbirligiLaboratuvarPersoneli itemIsbirligi)
        {
            return new EmisyonLaboratuvarPersoneliDto
            {
                // İş Birliği Laboratuvar Personeli Bilgileri
                Uid = itemIsbirligi.Uid,
                Ad = itemIsbirligi.Ad,
                Aciklama = itemIsbirligi.Aciklama,
                EmisyonUid = itemIsbirligi.ReferansUid,

                LaboratuvarPersoneli = itemIsbirligi.LaboratuvarPersoneli + " ( " + itemIsbirligi.Laboratuvar + " )",
                LaboratuvarPersoneliUid = itemIsbirligi.LaboratuvarPersoneliUid,

                Laboratuvar = itemIsbirligi.Laboratuvar,
                LaboratuvarUid = itemIsbirligi.LaboratuvarUid,
                
                Aktif = itemIsbirligi.Aktif,
            };
        }

        /// <summary>
        /// Ids are not part of the DTO mapping, so LaboratuvarPersoneliId and LaboratuvarId stay
        /// unset on the returned entity; only Uids and names carry over.
        /// </summary>
        public static EmisyonLaboratuvarPersoneli Map(EmisyonLaboratuvarPersoneliDto item)
        {
            return new EmisyonLaboratuvarPersoneli
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                EmisyonUid = item.EmisyonUid,

                LaboratuvarPersoneli = item.LaboratuvarPersoneli,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,

                Aktif = item.Aktif,

                Tur = item.Tur
            };
        }
        /// <summary>
        /// A missing entity is replaced by a new one whose Uid comes from a fresh Guid; an existing
        /// entity is modified in place and returned. Ad and Aciklama are never taken from the
        /// request.
        /// </summary>
        public static EmisyonLaboratuvarPersoneli MapRequest(Contract.Models.Request.EmisyonLaboratuvarPersoneliRequest request, EmisyonLaboratuvarPersoneli entity = null, LaboratuvarPersoneli laboratuvarPersoneli = null)
        {
            if (entity == null)
            {
                entity = new EmisyonLaboratuvarPersoneli
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid())
                };
            }

            entity.Guncelleyen = request.Guncelleyen;
            
            entity.Aktif = request.Aktif;

            entity.EmisyonUid = request.EmisyonUid;
            entity.Tur = request.Tur;

            // When no staff member is given, the staff and laboratory fields stay as they were.
            // Otherwise the display name is first and last name joined by a space, so Ad "A" and
            // Soyad "B" give "A B". The laboratory is always the one recorded on the staff member.
            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneli = laboratuvarPersoneli.Ad +" "+ laboratuvarPersoneli.Soyad;

                entity.LaboratuvarId = laboratuvarPersoneli.LaboratuvarId;
                entity.LaboratuvarUid = laboratuvarPersoneli.LaboratuvarUid;
                entity.Laboratuvar = laboratuvarPersoneli.Laboratuvar;
            }

            return entity;
        }
    }
}
