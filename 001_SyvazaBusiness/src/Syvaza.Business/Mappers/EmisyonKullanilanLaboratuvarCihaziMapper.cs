/*
 * Maps records of laboratory devices used in an emission measurement between entity, DTO and
 * request. The two Map overloads are field-for-field mirrors that do not carry
 * LaboratuvarCihaziId. MapRequest first copies every device field from the request. It then lets a
 * supplied LaboratuvarCihazi entity overwrite them, so the looked-up device takes precedence over
 * what the client sent.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public static class EmisyonKullanilanLaboratuvarCihaziMapper
    {
        public static EmisyonKullanilanLaboratuvarCihaziDto Map(EmisyonKullanilanLaboratuvarCihazi item)
        {
            var dest = new EmisyonKullanilanLaboratuvarCihaziDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                LaboratuvarCihazi = item.LaboratuvarCihazi,
                LaboratuvarCihaziUid = item.LaboratuvarCihaziUid,
                OlcumBilgisiUid = item.OlcumBilgisiUid,
                Tur = item.Tur,
                Aktif = item.Aktif
            };
            return dest;
        }

        public static EmisyonKullanilanLaboratuvarCihazi Map(EmisyonKullanilanLaboratuvarCihaziDto item)
        {
            var dest = new EmisyonKullanilanLaboratuvarCihazi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                LaboratuvarCihazi = item.LaboratuvarCihazi,
                LaboratuvarCihaziUid = item.LaboratuvarCihaziUid,
                OlcumBilgisiUid = item.OlcumBilgisiUid,
                Tur = item.Tur,
                Aktif = item.Aktif
            };
            return dest;
        }

        /// <summary>
        /// New entities get a generated Uid rather than one from the request; a passed entity is
        /// updated in place.
        /// </summary>
        public static EmisyonKullanilanLaboratuvarCihazi MapRequest(EmisyonKullanilanLaboratuvarCihaziRequest request, EmisyonKullanilanLaboratuvarCihazi entity = null, LaboratuvarCihazi laboratuvarCihazi = null)
        {
            entity = entity ?? new EmisyonKullanilanLaboratuvarCihazi
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid())
            };
            entity.Aktif = request.Aktif;
            entity.EmisyonUid = request.EmisyonUid;
            entity.OlcumBilgisiUid = request.OlcumBilgisiUid;
            entity.Tur = request.Tur;
            entity.LaboratuvarCihaziId = request.LaboratuvarCihaziId;
            entity.LaboratuvarCihaziUid = request.LaboratuvarCihaziUid;
            entity.LaboratuvarCihazi = request.LaboratuvarCihazi;
            // When a device entity is supplied, its Uid is written to both OlcumBilgisiUid and
            // LaboratuvarCihaziUid. Tur is forced to 2, replacing whatever the request set a few
            // lines above.
            if (laboratuvarCihazi != null)
            {
                entity.OlcumBilgisiUid = laboratuvarCihazi.Uid;
                entity.Tur = 2;
                entity.LaboratuvarCihaziId = laboratuvarCihazi.Id;
                entity.LaboratuvarCihaziUid = laboratuvarCihazi.Uid;
                entity.LaboratuvarCihazi = laboratuvarCihazi.Ad;
            }
            return entity;
        }
    }
}
