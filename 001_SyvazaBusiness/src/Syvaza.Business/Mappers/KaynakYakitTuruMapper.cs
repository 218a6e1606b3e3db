/*
 * Converts fuel-type entries of a source between entity and DTO, and builds or updates the entity
 * from a request together with the owning Kaynak entity.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public static class KaynakYakitTuruMapper
    {
        public static KaynakYakitTuruDto Map(KaynakYakitTuru item)
        {
            return new KaynakYakitTuruDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak,
                YakitTuruId = item.YakitTuruId,
                Aktif = item.Aktif
            };
        }

        /// <summary>
        /// A new entity gets a Uid from a fresh Guid; a passed one is updated in place. The
        /// request's Guncelleyen is written to Olusturan.
        /// </summary>
        public static KaynakYakitTuru MapRequest(Contract.Models.Request.KaynakYakitTuruRequest request, KaynakYakitTuru entity = null, Kaynak kaynakEntity = null)
        {
            if (entity == null)
            {
                entity = new KaynakYakitTuru
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid())
                };
            }

            entity.Olusturan = request.Guncelleyen;
            entity.Aktif = request.Aktif;
    

            // The fuel type is applied only when a Kaynak is supplied; without one, an existing
            // entity keeps its old fuel type. Its name is the DisplayName of the YakitTuru
            // enumeration value matching the request's id.
            if (kaynakEntity != null)
            {
                entity.KaynakUid = kaynakEntity.Uid;
                entity.KaynakId = kaynakEntity.Id;
                entity.Kaynak = kaynakEntity.KaynakAdi;

                entity.YakitTuruId = request.YakitTuruId;
                entity.YakitTuru = Enumeration.FromValue<YakitTuru>(request.YakitTuruId).DisplayName;
            }
            
            return entity;
        }
    }
}
