/*
 * Maps LaboratuvarPersoneliUnvani records in three ways: from the stored entity to its DTO, from
 * an application-stage BasvuruLaboratuvarPersoneliUnvani into a stored entity, and from a request
 * into a new or existing entity. Laboratory and person links are taken from loaded entities, not
 * from the request. The title text is resolved from the Unvan enumeration by its id.
 */
using System;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Core.Helpers;

namespace Syvaza.Business.Mappers
{
    public static class LaboratuvarPersoneliUnvaniMapper
    {
        public static LaboratuvarPersoneliUnvaniDto Map(LaboratuvarPersoneliUnvani item)
        {
            var dto = new LaboratuvarPersoneliUnvaniDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                PersonelUid = item.PersonelUid,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                UnvanId = item.UnvanId,
                Unvan = item.Unvan,
                Aktif = item.Aktif,
            };

            return dto;
        }

        /// <summary>
        /// Personnel and title values come from the application record, and the laboratory fields
        /// come from laboratuvar. laboratuvar must not be null because it is dereferenced directly.
        /// Aktif is not copied, so it keeps its default.
        /// </summary>
        public static LaboratuvarPersoneliUnvani Map(BasvuruLaboratuvarPersoneliUnvani item, Laboratuvar laboratuvar)
        {
            var dto = new LaboratuvarPersoneliUnvani
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                PersonelUid = item.PersonelUid,
                UnvanId = item.UnvanId,
                Unvan = item.Unvan,
                Laboratuvar = laboratuvar.Ad,
                LaboratuvarId = laboratuvar.Id,
                LaboratuvarUid = laboratuvar.Uid,
            };

            return dto;
        }

        public static LaboratuvarPersoneliUnvani MapRequest(LaboratuvarPersoneliUnvaniRequest request, LaboratuvarPersoneliUnvani entity = null, LaboratuvarPersoneli personelEntity = null)
        {
            // A new entity gets a freshly generated Guid passed through
            // StringHelper.ToNoDashString. The request's own Uid is not used here.
            if (entity == null)
            {
                entity = new LaboratuvarPersoneliUnvani
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                };
            }

            // This runs on every call, so updating an existing entity also overwrites its
            // Olusturan with the request's Guncelleyen.
            entity.Olusturan = request.Guncelleyen;

            // Without personelEntity none of this block runs. In that case request.UnvanId is
            // ignored and the laboratory, person and title fields stay as they were.
            if (personelEntity != null)
            {
                entity.LaboratuvarUid = personelEntity.LaboratuvarUid;
                entity.LaboratuvarId = personelEntity.LaboratuvarId;
                entity.Laboratuvar = personelEntity.Laboratuvar;
                entity.PersonelUid = personelEntity.Uid;
                entity.UnvanId = request.UnvanId;
                // Stores the DisplayName of the Unvan entry whose value is request.UnvanId next to
                // the id just written.
                entity.Unvan = Core.Enumerations.Enumeration.FromValue<Unvan>(request.UnvanId).DisplayName;
            }

            return entity;
        }
    }
}
