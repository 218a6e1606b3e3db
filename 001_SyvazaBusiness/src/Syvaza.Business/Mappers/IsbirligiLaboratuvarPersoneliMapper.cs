/*
 * Maps collaborating-laboratory personnel records between entity, DTO and request forms.
 * MapRequest copies the request's updater, status and reference values. When a
 * LaboratuvarPersoneli lookup is passed, it fills the personnel and laboratory references from it.
 */
using System;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Core.Helpers;

namespace Syvaza.Business.Mappers
{
    public static class IsbirligiLaboratuvarPersoneliMapper
    {
        public static IsbirligiLaboratuvarPersoneliDto Map(IsbirligiLaboratuvarPersoneli item)
        {
            return new IsbirligiLaboratuvarPersoneliDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                ReferansUid = item.ReferansUid,
                LaboratuvarPersoneli=item.LaboratuvarPersoneli,
                LaboratuvarPersoneliUid  = item.LaboratuvarPersoneliUid,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Aktif = item.Aktif
            };
        }

        /// <summary>
        /// Copies the same nine fields as the entity-to-DTO overload in the other direction; no Id
        /// fields are included.
        /// </summary>
        public static IsbirligiLaboratuvarPersoneli Map(IsbirligiLaboratuvarPersoneliDto item)
        {
            return new IsbirligiLaboratuvarPersoneli
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                ReferansUid = item.ReferansUid,
                LaboratuvarPersoneli = item.LaboratuvarPersoneli,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Aktif = item.Aktif
            };
        }

        public static IsbirligiLaboratuvarPersoneli MapRequest(IsbirligiLaboratuvarPersoneliRequest request, IsbirligiLaboratuvarPersoneli entity = null, LaboratuvarPersoneli laboratuvarPersoneli = null)
        {
            // The generated Uid applies only to new entities; an entity passed in keeps its
            // identifier.
            if (entity == null) entity = new IsbirligiLaboratuvarPersoneli() { Uid = StringHelper.ToNoDashString(Guid.NewGuid()) };

            entity.Guncelleyen = request.Guncelleyen;
            entity.Aktif = request.Aktif;
            entity.ReferansUid = request.ReferansUid;

            // With no personnel object, the personnel and laboratory fields keep their previous
            // values. The display name is Ad and Soyad joined by a space: Ad "X" and Soyad "Y"
            // give "X Y", and a null Soyad leaves a trailing space. The laboratory comes from the
            // person's own LaboratuvarId, LaboratuvarUid and Laboratuvar.
            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneli = laboratuvarPersoneli.Ad + " " + laboratuvarPersoneli.Soyad;

                entity.LaboratuvarId = laboratuvarPersoneli.LaboratuvarId;
                entity.LaboratuvarUid = laboratuvarPersoneli.LaboratuvarUid;
                entity.Laboratuvar = laboratuvarPersoneli.Laboratuvar;
            }

            return entity;
        }
    }
}
