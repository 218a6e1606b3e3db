/*
 * Builds laboratory staff duty records in three ways: into a DTO, from a
 * BasvuruLaboratuvarPersoneliGorevi plus the Laboratuvar it is attached to, and from a request
 * with its LaboratuvarPersoneli. In the last two, the laboratory fields come from that separate
 * Laboratuvar or staff entity, not from the source record.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public static class LaboratuvarPersoneliGoreviMapper
    {
        public static LaboratuvarPersoneliGoreviDto Map(LaboratuvarPersoneliGorevi item)
        {
            return new LaboratuvarPersoneliGoreviDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                PersonelUid = item.PersonelUid,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                GorevId = item.GorevId,
                Gorev = item.Gorev,
                Aktif = item.Aktif
            };
        }

        /// <summary>
        /// The laboratory must not be null, since its members are read directly; its Ad becomes the
        /// Laboratuvar name. Aktif and Olusturan are not copied from the source record.
        /// </summary>
        public static LaboratuvarPersoneliGorevi Map(BasvuruLaboratuvarPersoneliGorevi item, Laboratuvar laboratuvar)
        {
            return new LaboratuvarPersoneliGorevi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                PersonelUid = item.PersonelUid,
                GorevId = item.GorevId,
                Gorev = item.Gorev,
                Laboratuvar = laboratuvar.Ad,
                LaboratuvarId = laboratuvar.Id,
                LaboratuvarUid = laboratuvar.Uid
            };
        }

        /// <summary>
        /// A missing entity is created with a Uid from a fresh Guid, otherwise the given one is
        /// modified. The request's Guncelleyen is stored as Olusturan.
        /// </summary>
        public static LaboratuvarPersoneliGorevi MapRequest(Contract.Models.Request.LaboratuvarPersoneliGoreviRequest request, LaboratuvarPersoneliGorevi entity = null, LaboratuvarPersoneli personelEntity = null)
        {
            if (entity == null)
            {
                entity = new LaboratuvarPersoneliGorevi
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid())
                };
            }

            entity.Olusturan = request.Guncelleyen;

            // Without a staff entity only Olusturan changes, so the request's GorevId is not
            // applied. Otherwise the duty name is the DisplayName of the Gorev enumeration value
            // for that id, and the laboratory is the one recorded on the staff member.
            if (personelEntity != null)
            {
                entity.LaboratuvarUid = personelEntity.LaboratuvarUid;
                entity.LaboratuvarId = personelEntity.LaboratuvarId;
                entity.Laboratuvar = personelEntity.Laboratuvar;

                entity.PersonelUid = personelEntity.Uid;
                entity.GorevId = request.GorevId;
                entity.Gorev = Enumeration.FromValue<Gorev>(request.GorevId).DisplayName;
            }
            
            return entity;
        }
    }
}
