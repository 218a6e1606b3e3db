/*
 * Maps collaborating-laboratory device records between entity, DTO and request forms. MapRequest
 * takes status, reference and updater values from the request. When a LaboratuvarCihazi lookup is
 * given, it takes the device reference and the owning laboratory reference from that device.
 */
using System;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Core.Helpers;

namespace Syvaza.Business.Mappers
{
    public static class IsbirligiLaboratuvarCihaziMapper
    {
        public static IsbirligiLaboratuvarCihaziDto Map(IsbirligiLaboratuvarCihazi item)
        {
            return new IsbirligiLaboratuvarCihaziDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                ReferansUid = item.ReferansUid,
                LaboratuvarCihazi = item.LaboratuvarCihazi,
                LaboratuvarCihaziUid = item.LaboratuvarCihaziUid,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Aktif = item.Aktif
            };
        }

        /// <summary>
        /// Copies the same nine fields as the entity-to-DTO overload in reverse; no Id fields are
        /// copied in either direction.
        /// </summary>
        public static IsbirligiLaboratuvarCihazi Map(IsbirligiLaboratuvarCihaziDto item)
        {
            return new IsbirligiLaboratuvarCihazi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                ReferansUid = item.ReferansUid,
                LaboratuvarCihazi = item.LaboratuvarCihazi,
                LaboratuvarCihaziUid = item.LaboratuvarCihaziUid,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Aktif = item.Aktif
            };
        }

        public static IsbirligiLaboratuvarCihazi MapRequest(IsbirligiLaboratuvarCihaziRequest request, IsbirligiLaboratuvarCihazi entity = null, LaboratuvarCihazi laboratuvarCihazi = null)
        {
            // Only a new entity gets a generated Uid from a fresh GUID via
            // StringHelper.ToNoDashString; an entity passed in keeps its own.
            if (entity == null) entity = new IsbirligiLaboratuvarCihazi() { Uid = StringHelper.ToNoDashString(Guid.NewGuid()) };

            entity.Aktif = request.Aktif;
            entity.ReferansUid = request.ReferansUid;
            entity.Guncelleyen = request.Guncelleyen;

            // Without a device object, the laboratory and device fields keep their previous
            // values. The display name joins Ad and SeriNo with " - ": Ad "Analyzer" and SeriNo
            // "A17" give "Analyzer - A17". A null SeriNo gives "Analyzer - ", because string
            // concatenation treats null as empty.
            if (laboratuvarCihazi != null)
            {
                entity.LaboratuvarId = laboratuvarCihazi.LaboratuvarId;
                entity.LaboratuvarUid = laboratuvarCihazi.LaboratuvarUid;
                entity.Laboratuvar = laboratuvarCihazi.Laboratuvar;

                entity.LaboratuvarCihaziId = laboratuvarCihazi.Id;
                entity.LaboratuvarCihaziUid = laboratuvarCihazi.Uid;
                entity.LaboratuvarCihazi = laboratuvarCihazi.Ad + " - " + laboratuvarCihazi.SeriNo;
            }

            return entity;
        }
    }
}
