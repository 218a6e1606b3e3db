/*
 * Maps LaboratuvarCihazi records to and from their DTO, into an export DTO, from a
 * BasvuruLaboratuvarCihazi paired with a Laboratuvar, and from a request onto a new or existing
 * entity. Unlike the other mappers in this folder, the DTO round trip carries Id as well as Uid.
 * In MapRequest the laboratory link comes from the request's LaboratuvarUid, and it is overridden
 * by a Laboratuvar object when one is supplied.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class LaboratuvarCihaziMapper
    {
        public static LaboratuvarCihaziDto Map(LaboratuvarCihazi item)
        {
            return new LaboratuvarCihaziDto()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Marka = item.Marka,
                SeriNo = item.SeriNo,
                KullanimBaslangic = item.KullanimBaslangic,
                KullanimBitis = item.KullanimBitis,
                IrtibatKisisiMi= item.IrtibatKisisiMi,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Id = item.Id,
                Aktif = item.Aktif
            };
        }

        /// <summary>
        /// Reverse of the DTO mapping. LaboratuvarId is carried in neither direction, so an entity
        /// built here has it at its default.
        /// </summary>
        public static LaboratuvarCihazi Map(LaboratuvarCihaziDto item)
        {
            return new LaboratuvarCihazi()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Marka = item.Marka,
                SeriNo = item.SeriNo,
                KullanimBaslangic = item.KullanimBaslangic,
                KullanimBitis = item.KullanimBitis,
                IrtibatKisisiMi = item.IrtibatKisisiMi,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Id = item.Id,
                Aktif=item.Aktif
            };
        }

        /// <summary>
        /// Copies the source's own Id and Uid, so the result has the same identity values as the
        /// BasvuruLaboratuvarCihazi row. The laboratory name, Id and Uid come from the laboratuvar
        /// argument. IrtibatKisisiMi is not copied and keeps its default.
        /// </summary>
        public static LaboratuvarCihazi Map(BasvuruLaboratuvarCihazi item, Laboratuvar laboratuvar)
        {
            return new LaboratuvarCihazi()
            {
                Uid = item.Uid,
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Marka = item.Marka,
                SeriNo = item.SeriNo,
                KullanimBaslangic = item.KullanimBaslangic,
                KullanimBitis = item.KullanimBitis,
                Laboratuvar = laboratuvar.Ad,
                LaboratuvarId = laboratuvar.Id,
                LaboratuvarUid = laboratuvar.Uid,
                Id=item.Id,
                Aktif = item.Aktif
            };
        }

        /// <summary>
        /// The export leaves out Uid, Id, LaboratuvarUid and IrtibatKisisiMi, keeping names, usage
        /// dates, the laboratory name and Aktif.
        /// </summary>
        public static LaboratuvarCihaziExportDto ExportMap(LaboratuvarCihazi item)
        {
            return new LaboratuvarCihaziExportDto()
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Marka = item.Marka,
                SeriNo = item.SeriNo,
                KullanimBaslangic = item.KullanimBaslangic,
                KullanimBitis = item.KullanimBitis,
                Laboratuvar = item.Laboratuvar,
                Aktif = item.Aktif
            };
        }

        /// <summary>
        /// Aciklama is never written from the request, so an existing entity keeps its description
        /// and a new one has none. Uid is taken from the request only when a new entity is created.
        /// </summary>
        public static LaboratuvarCihazi MapRequest(LaboratuvarCihaziRequest request,LaboratuvarCihazi entity = null, Laboratuvar laboratuvar = null)
        {
            if (entity == null)
            {
                entity = new LaboratuvarCihazi()
                {
                    Uid = request.Uid
                };
            }

            entity.Ad = request.Ad;
            entity.Marka = request.Marka;
            entity.SeriNo = request.SeriNo;
            entity.KullanimBaslangic = request.KullanimBaslangic;
            entity.KullanimBitis = request.KullanimBitis;
            entity.IrtibatKisisiMi = request.IrtibatKisisiMi;
            entity.Aktif = request.Aktif;
            // Set from the request first, so a caller without a Laboratuvar object still links the
            // record by Uid. In that case LaboratuvarId and the Laboratuvar name keep their
            // previous values.
            entity.LaboratuvarUid = request.LaboratuvarUid;
            // When laboratuvar is passed, its Uid replaces the one just copied, and its Id and
            // name fill the other two fields. For example, request.LaboratuvarUid X with a
            // laboratuvar whose Uid is Y ends with Y.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }
            return entity;
        }
    }
}
