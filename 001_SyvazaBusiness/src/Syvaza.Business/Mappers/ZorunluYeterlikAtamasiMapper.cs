/*
 * Maps mandatory proficiency assignment records between the entity, DTO and request forms. The Map
 * overloads are field-for-field copies over scope, parameter, KPM and limit unit. MapRequest
 * updates or creates an entity from a request, and when an MKPM is given it takes the scope,
 * parameter and KPM references from it.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public  class ZorunluYeterlikAtamasiMapper
    {
        public static ZorunluYeterlikAtamasiDto Map(ZorunluYeterlikAtamasi item)
        {
            return new ZorunluYeterlikAtamasiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                BasvuruUid = item.BasvuruUid,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                KPMUid= item.KPMUid,
                KPM= item.KPM,
                LimitBirimiId = item.LimitBirimiId,
            };
        }

        public static ZorunluYeterlikAtamasi Map(ZorunluYeterlikAtamasiDto item)
        {
            return new ZorunluYeterlikAtamasi
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                BasvuruUid = item.BasvuruUid,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                KPMUid = item.KPMUid,
                KPM = item.KPM,
                LimitBirimiId = item.LimitBirimiId,
            };
        }

        // Request => Entity
        public static ZorunluYeterlikAtamasi MapRequest(ZorunluYeterlikAtamasiRequest request, ZorunluYeterlikAtamasi entity = null, MKPM kpm = null)
        {
            // The request Uid is used only when a new entity is created; an existing entity keeps
            // its Uid.
            if (entity == null)
            {
                entity = new ZorunluYeterlikAtamasi
                {
                    Uid = request.Uid,
                };
            }

            // Olusturan takes the request's Guncelleyen; Guncelleyen itself is not written here.
            entity.Olusturan = request.Guncelleyen;
            entity.BasvuruUid = request.BasvuruUid;
            entity.LimitBirimiId = request.LimitBirimiId;
            // The limit unit's text is looked up from LimitBirimi by its id, which keeps the id
            // and the name in step.
            entity.LimitBirimi = Enumeration.FromValue<LimitBirimi>(request.LimitBirimiId).DisplayName;
            // The Kapsam, Parametre and KPM fields come only from the MKPM record, each copied as
            // Id, Uid and name. When kpm is null, they keep their previous values.
            if (kpm != null)
            {
                entity.KapsamId = kpm.KapsamId;
                entity.KapsamUid = kpm.KapsamUid;
                entity.Kapsam = kpm.Kapsam;
                entity.ParametreId = kpm.ParametreId;
                entity.ParametreUid = kpm.ParametreUid;
                entity.Parametre = kpm.Parametre;
                entity.KPMId = kpm.Id;
                entity.KPMUid = kpm.Uid;
                entity.KPM = kpm.Ad;

            }

            return entity;
        }
    }
}
