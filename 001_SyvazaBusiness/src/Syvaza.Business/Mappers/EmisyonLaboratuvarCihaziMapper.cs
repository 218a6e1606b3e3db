/*
 * Converts laboratory-device records between the stored entity, its DTO and incoming requests. Map
 * copies fields both ways between EmisyonLaboratuvarCihazi and its DTO. MapIsbirligi builds the
 * same DTO from an IsbirligiLaboratuvarCihazi, so both kinds of record come out in one shape.
 * MapRequest creates or updates an entity from a request, but takes the device and laboratory
 * details from a separately supplied LaboratuvarCihazi rather than from the request.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Helpers;
using Syvaza.Data;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public static class EmisyonLaboratuvarCihaziMapper
    {
        public static EmisyonLaboratuvarCihaziDto Map(EmisyonLaboratuvarCihazi item)
        {
            return new EmisyonLaboratuvarCihaziDto
            {
                // Laboratuvar Cihaz Bilgileri
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,

                LaboratuvarCihazi = item.LaboratuvarCihazi,
                LaboratuvarCihaziUid = item.LaboratuvarCihaziUid,

                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                
                Aktif = item.Aktif,

                Tur = item.Tur
            };
        }

        /// <summary>
        /// The cooperation record's ReferansUid becomes EmisyonUid, and the laboratory name is
        /// appended to the device name, so device "C" at laboratory "L" shows as "C ( L )". Tur is
        /// not copied and keeps the DTO's default.
        /// </summary>
        public static EmisyonLaboratuvarCihaziDto MapIsbirligi(IsbirligiLaboratuvarCihazi itemIsbirligi)
        {
            return new EmisyonLaboratuvarCihaziDto
            {
                // Laboratuvar Cihaz Bilgileri
                Uid = itemIsbirligi.Uid,
                Ad = itemIsbirligi.Ad,
                Aciklama = itemIsbirligi.Aciklama,
                EmisyonUid = itemIsbirligi.ReferansUid,
                
                LaboratuvarCihazi = itemIsbirligi.LaboratuvarCihazi + " ( " + itemIsbirligi.Laboratuvar + " )",
                LaboratuvarCihaziUid = itemIsbirligi.LaboratuvarCihaziUid,

                Laboratuvar = itemIsbirligi.Laboratuvar,
                LaboratuvarUid = itemIsbirligi.LaboratuvarUid,

                Aktif = itemIsbirligi.Aktif,
            };
        }

        /// <summary>
        /// Only Uids and display names are copied back, so the numeric LaboratuvarId and
        /// LaboratuvarCihaziId of the new entity stay unset.
        /// </summary>
        public static EmisyonLaboratuvarCihazi Map(EmisyonLaboratuvarCihaziDto item)
        {
            return new EmisyonLaboratuvarCihazi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                LaboratuvarCihazi = item.LaboratuvarCihazi,
                LaboratuvarCihaziUid = item.LaboratuvarCihaziUid,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Aktif = item.Aktif,
                Tur = item.Tur
            };
        }

        /// <summary>
        /// With no entity passed, a new one is made with a Uid built from a fresh Guid. A passed
        /// entity is updated in place and keeps its Uid. Ad and Aciklama are never written from the
        /// request.
        /// </summary>
        public static EmisyonLaboratuvarCihazi MapRequest(Contract.Models.Request.EmisyonLaboratuvarCihaziRequest request, EmisyonLaboratuvarCihazi entity = null, LaboratuvarCihazi laboratuvarCihazi = null)
        {
            if (entity == null)
            {
                entity = new EmisyonLaboratuvarCihazi
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid())
                };
            }

            entity.Aktif = request.Aktif;

            entity.EmisyonUid = request.EmisyonUid;
            entity.Guncelleyen = request.Guncelleyen;
            entity.Tur = request.Tur;



            // Without a device, the laboratory and device fields keep what the entity already
            // holds, or stay unset on a new entity. The laboratory comes from the device itself,
            // and the display text joins name and serial number, so Ad "D" with SeriNo "7" gives
            // "D - 7".
            if (laboratuvarCihazi != null)
            {
                entity.LaboratuvarUid = laboratuvarCihazi.LaboratuvarUid;
                entity.LaboratuvarId = laboratuvarCihazi.LaboratuvarId;
                entity.Laboratuvar = laboratuvarCihazi.Laboratuvar;
                
                entity.LaboratuvarCihaziId = laboratuvarCihazi.Id;
                entity.LaboratuvarCihaziUid = laboratuvarCihazi.Uid;
                entity.LaboratuvarCihazi = laboratuvarCihazi.Ad +" - "+ laboratuvarCihazi.SeriNo;
            }

            return entity;
        }
    }
}
