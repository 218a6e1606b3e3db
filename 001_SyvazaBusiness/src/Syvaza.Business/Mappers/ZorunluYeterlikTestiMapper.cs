/*
 * Converts mandatory proficiency-test records between entity, DTO and request. The entity keeps
 * the laboratory's name in `Laboratuvar`, and the DTO exposes it as `LaboratuvarAdi`. `MapRequest`
 * creates or updates an entity and derives the status text from the status id. It links a
 * laboratory only when one is supplied.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class ZorunluYeterlikTestiMapper
    {
        public static ZorunluYeterlikTestiDto Map(ZorunluYeterlikTesti item)
        {
            return new ZorunluYeterlikTestiDto()
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                YeterlikTestiTarihi = item.YeterlikTestiTarihi,
                YeterlikTestiNumarasi = item.YeterlikTestiNumarasi,
                Dosya = item.Dosya,
                DosyaYolu = item.DosyaYolu,
                StatuId = item.StatuId,
                LaboratuvarAdi = item.Laboratuvar,
            };
        }

        public static ZorunluYeterlikTesti Map(ZorunluYeterlikTestiDto item)
        {
            return new ZorunluYeterlikTesti()
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                YeterlikTestiTarihi = item.YeterlikTestiTarihi,
                YeterlikTestiNumarasi = item.YeterlikTestiNumarasi,
                Dosya = item.Dosya,
                DosyaYolu = item.DosyaYolu,
                StatuId = item.StatuId,
                Laboratuvar = item.LaboratuvarAdi,
            };
        }

        /// <summary>
        /// Guncelleyen, Aktif, Aciklama and YeterlikTestiTarihi are not taken from the request
        /// here. An existing entity keeps its values for those fields, and a new one leaves them
        /// unset.
        /// </summary>
        public static ZorunluYeterlikTesti MapRequest(ZorunluYeterlikTestiRequest request, ZorunluYeterlikTesti entity = null, Laboratuvar laboratuvar = null)
        {
            entity = entity ?? new ZorunluYeterlikTesti()
            {
                Uid = request.Uid
            };

            // The request's Guncelleyen is stored as Olusturan; the entity's own Guncelleyen is
            // not changed.
            entity.Olusturan = request.Guncelleyen;
            entity.YeterlikTestiNumarasi = request.YeterlikTestiNumarasi;
            entity.Dosya = request.Dosya;
            entity.DosyaYolu = request.DosyaYolu;
            entity.StatuId = request.StatuId;
            // Stores the status display name next to its id so both describe the same
            // `ZorunluYeterlikTestiStatusu` value. The name is looked up through
            // `Enumeration.FromValue` from the request's StatuId.
            entity.Statu = Core.Enumerations.Enumeration.FromValue<ZorunluYeterlikTestiStatusu>(request.StatuId).DisplayName;

            // With no laboratory given, the existing Id, Uid and name link stays as it was. When
            // one is given, all three are replaced together.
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
