/*
 * Maps a personnel member's assigned role on an application between entity, DTO and request.
 * MapRequest reuses a given entity or creates one with a fresh Uid. It links the role to the
 * personnel's application and Uid when the personnel entity is present, and derives the role text
 * from the Gorev enumeration.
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
    public static class BasvuruLaboratuvarPersoneliGoreviMapper
    {
        public static BasvuruLaboratuvarPersoneliGoreviDto Map(BasvuruLaboratuvarPersoneliGorevi item)
        {
            var dest = new BasvuruLaboratuvarPersoneliGoreviDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                PersonelUid = item.PersonelUid,
                GorevId = item.GorevId,
                Gorev = item.Gorev,
                Aktif = item.Aktif

            };
            return dest;
        }

        public static BasvuruLaboratuvarPersoneliGorevi MapRequest(BasvuruYeterlikLaboratuvarPersoneliGoreviRequest request,BasvuruLaboratuvarPersoneli personelEntity, BasvuruLaboratuvarPersoneliGorevi entity = null)
        {
            entity = entity ?? new BasvuruLaboratuvarPersoneliGorevi
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),                
            };

            // Olusturan is taken from the request's Guncelleyen on every call, including updates
            // of an existing entity.
            entity.Olusturan = request.Guncelleyen;
            // If personelEntity is null, BasvuruUid and PersonelUid stay unchanged, which leaves
            // them unset on a newly created entity.
            if (personelEntity != null)
            {
                entity.BasvuruUid = personelEntity.BasvuruUid;
                entity.PersonelUid = personelEntity.Uid;
            }
            entity.GorevId = request.GorevId;
            // Role text comes from the Gorev enumeration entry whose value equals GorevId.
            entity.Gorev = Enumeration.FromValue<Gorev>(request.GorevId).DisplayName;

            return entity;
        }
    }
}
