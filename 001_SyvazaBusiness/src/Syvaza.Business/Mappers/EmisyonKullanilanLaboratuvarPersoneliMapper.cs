/*
 * Maps records of laboratory personnel used in an emission between entity, DTO and request forms.
 * MapRequest first copies the request values. If a LaboratuvarPersoneli lookup object is given, it
 * then overwrites the personnel-related fields from it, so the lookup object wins over the
 * request.
 */
using System;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Core.Helpers;

namespace Syvaza.Business.Mappers
{
    public static class EmisyonKullanilanLaboratuvarPersoneliMapper
    {
        /// <summary>
        /// Both Map overloads copy the same nine fields; no Id fields are copied in either
        /// direction.
        /// </summary>
        public static EmisyonKullanilanLaboratuvarPersoneliDto Map(EmisyonKullanilanLaboratuvarPersoneli item)
        {
            return new EmisyonKullanilanLaboratuvarPersoneliDto
            {
                Uid = item.Uid,
                Ad = item.Ad, 
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                LaboratuvarPersoneli = item.LaboratuvarPersoneli,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                OlcumBilgisiUid = item.OlcumBilgisiUid,
                Tur = item.Tur,
                Aktif = item.Aktif
            };
        }

        public static EmisyonKullanilanLaboratuvarPersoneli Map(EmisyonKullanilanLaboratuvarPersoneliDto item)
        {
            return new EmisyonKullanilanLaboratuvarPersoneli
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                LaboratuvarPersoneli = item.LaboratuvarPersoneli,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                OlcumBilgisiUid = item.OlcumBilgisiUid,
                Tur = item.Tur,
                Aktif = item.Aktif
            };
        }

        public static EmisyonKullanilanLaboratuvarPersoneli MapRequest(EmisyonKullanilanLaboratuvarPersoneliRequest request, EmisyonKullanilanLaboratuvarPersoneli entity = null, LaboratuvarPersoneli laboratuvarPersoneli = null)
        {
            // An entity passed in keeps its Uid; only a new one gets a fresh GUID run through
            // StringHelper.ToNoDashString. Ad and Aciklama are not set by this method.
            if (entity == null) entity = new EmisyonKullanilanLaboratuvarPersoneli() { Uid = StringHelper.ToNoDashString(Guid.NewGuid())};

            entity.Aktif = request.Aktif;
            entity.EmisyonUid = request.EmisyonUid;
            entity.OlcumBilgisiUid = request.OlcumBilgisiUid;
            entity.Tur = request.Tur;
            entity.LaboratuvarPersoneliId = request.LaboratuvarPersoneliId;
            entity.LaboratuvarPersoneliUid = request.LaboratuvarPersoneliUid;
            entity.LaboratuvarPersoneli = request.LaboratuvarPersoneli;

            // These assignments must stay after the request copies above. With a lookup object,
            // OlcumBilgisiUid becomes the personnel Uid and Tur is forced to 2 whatever the
            // request sent. The stored name is the personnel's Ad alone, without a surname.
            if (laboratuvarPersoneli != null)
            {
                entity.OlcumBilgisiUid = laboratuvarPersoneli.Uid;
                entity.Tur = 2;
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneli = laboratuvarPersoneli.Ad;
            }

            return entity;
        }
    }
}
