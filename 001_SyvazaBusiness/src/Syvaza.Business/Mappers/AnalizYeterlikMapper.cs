/*
 * Converts AnalizYeterlik records between the data entity, its DTO and incoming request data. The
 * two Map overloads copy fields one by one in each direction. MapRequest and MapString fill either
 * a new entity or one passed in by the caller, so the same call serves both create and update.
 * Both request paths store the status as a numeric id plus the DisplayName looked up through
 * Enumeration.FromValue. An optional laboratory object, when given, overrides the laboratory
 * fields.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class AnalizYeterlikMapper
    {
        /// <summary>
        /// Builds a new DTO by copying the entity's fields one by one; the entity itself is left
        /// unchanged.
        /// </summary>
        public static AnalizYeterlikDto Map(AnalizYeterlik item)
        {
            var dto = new AnalizYeterlikDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                AnalizKayitNumarasi = item.AnalizKayitNumarasi,
                AnalizTarihi = item.AnalizTarihi,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                ZorunluYeterlikStatusuId = item.ZorunluYeterlikStatusuId,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
            };

            return dto;
        }

        /// <summary>
        /// Creates a fresh entity from the DTO, so Id columns and any field not listed here keep
        /// their defaults.
        /// </summary>
        public static AnalizYeterlik Map(AnalizYeterlikDto item)
        {
            var entity = new AnalizYeterlik
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                AnalizKayitNumarasi = item.AnalizKayitNumarasi,
                AnalizTarihi = item.AnalizTarihi,
                Laboratuvar = item.Laboratuvar,
                ZorunluYeterlikStatusuId = item.ZorunluYeterlikStatusuId,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
            };

            return entity;
        }

        public static AnalizYeterlik MapRequest(AnalizYeterlikRequest request, AnalizYeterlik entity = null, Laboratuvar laboratuvar = null)
        {
            // With no entity given, a new one is created carrying the request's Uid; a passed-in
            // entity keeps its own Uid and only the fields below are overwritten.
            if (entity == null)
            {
                entity = new AnalizYeterlik
                {
                    Uid = request.Uid
                };
            }

            entity.AnalizKayitNumarasi = request.AnalizKayitNumarasi;
            entity.AnalizTarihi = request.AnalizTarihi;
            // The laboratory name from the request is set first, so that a laboratuvar object,
            // when given, can replace it together with LaboratuvarId and LaboratuvarUid below.
            entity.Laboratuvar = request.Laboratuvar;
            entity.ZorunluYeterlikStatusuId = request.ZorunluYeterlikStatusuId;
            // Stores the status both as its id and as the matching ZorunluYeterlikStatusu display
            // text, so readers of the entity need no lookup.
            entity.ZorunluYeterlikStatusu = Enumeration.FromValue<ZorunluYeterlikStatusu>(request.ZorunluYeterlikStatusuId).DisplayName;

            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            return entity;
        }

        /// <summary>
        /// Unlike MapRequest, this sets Uid even on an existing entity, and it takes single values
        /// rather than a request object.
        /// </summary>
        public static AnalizYeterlik MapString(string uid, System.DateTime analizTarihi, int yeterlikStatusuId, AnalizYeterlik entity = null, ZorunluYeterlikLaboratuvarBilgisi zorunluYeterlikLaboratuvarBilgisi = null)
        {
            if (entity == null)
            {
                entity = new AnalizYeterlik();
            }

            entity.Uid = uid;
            entity.AnalizTarihi = analizTarihi;
            entity.ZorunluYeterlikStatusuId = yeterlikStatusuId;
            entity.ZorunluYeterlikStatusu = Enumeration.FromValue<ZorunluYeterlikStatusu>(yeterlikStatusuId).DisplayName;

            // Without laboratory info, the entity keeps its previous LaboratuvarId,
            // LaboratuvarUid, Laboratuvar and AnalizKayitNumarasi; on a new entity these stay at
            // their defaults.
            if (zorunluYeterlikLaboratuvarBilgisi != null)
            {
                entity.LaboratuvarId = zorunluYeterlikLaboratuvarBilgisi.LaboratuvarId;
                entity.LaboratuvarUid = zorunluYeterlikLaboratuvarBilgisi.LaboratuvarUid;
                entity.Laboratuvar = zorunluYeterlikLaboratuvarBilgisi.Laboratuvar;
                entity.AnalizKayitNumarasi = zorunluYeterlikLaboratuvarBilgisi.AnalizKayitNumarasi;
            }

            return entity;
        }
    }
}
