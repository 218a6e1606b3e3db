/*
 * Maps laboratory personnel title records: Map copies an entity into a DTO, and MapRequest fills a
 * new or given entity from a title request and its parent personnel record.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class BasvuruLaboratuvarPersoneliUnvaniMapper
    {
        // Entity -> Dto
        public static BasvuruLaboratuvarPersoneliUnvaniDto Map(BasvuruLaboratuvarPersoneliUnvani item)
        {
            var dto = new BasvuruLaboratuvarPersoneliUnvaniDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                PersonelUid = item.PersonelUid,
                UnvanId = item.UnvanId,
                Unvan = item.Unvan,
                Aktif = item.Aktif
            };

            return dto;
        }


        // Request -> Entity
        public static BasvuruLaboratuvarPersoneliUnvani MapRequest(BasvuruYeterlikLaboratuvarPersoneliUnvaniRequest request, BasvuruLaboratuvarPersoneli personelUnvaniEntity, BasvuruLaboratuvarPersoneliUnvani entity = null)
        {
            // A new entity gets a freshly generated Uid from a new GUID rather than one from the
            // request; an existing entity keeps its Uid.
            if (entity == null)
            {
                entity = new BasvuruLaboratuvarPersoneliUnvani
                {
                    Uid = StringHelper.ToNoDashString(System.Guid.NewGuid())
                };
            }

            entity.Olusturan = request.Guncelleyen;

            // The personnel record supplies both its BasvuruUid and, as PersonelUid, its own Uid;
            // when it is null these links are left as they were.
            if (personelUnvaniEntity != null)
            {
                entity.BasvuruUid = personelUnvaniEntity.BasvuruUid;
                entity.PersonelUid = personelUnvaniEntity.Uid;
            }

            entity.UnvanId = request.UnvanId;
            // Keeps the title id alongside its display text, looked up from the Unvan enumeration.
            entity.Unvan = Enumeration.FromValue<Unvan>(request.UnvanId).DisplayName;

            return entity;
        }
    }
}
