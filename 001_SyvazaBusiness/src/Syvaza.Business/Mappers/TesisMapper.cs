/*
 * Builds TesisDto values either from a Tesis entity or from separate column values, and copies a
 * TesisRequest into a new or loaded Tesis.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public static class TesisMapper
    {
        public static TesisDto Map(Tesis item)
        {
            var dto = new TesisDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
            };
            return dto;
        }

        /// <summary>
        /// Builds a DTO from loose values rather than from an entity. Uid, Aktif and the
        /// Guncelleyen fields stay at their defaults.
        /// </summary>
        public static TesisDto Map(string ad, string adres, string il, decimal ilId, string ilce,DateTime kurulustarihi,decimal tesisId)
        {
           
            var dto = new TesisDto()
            {
                Ad=ad,
                Adresi = adres,
                IlAdi=il,
                Il=ilId,
                IlceAdi=ilce,
                KurulusTarihi=kurulustarihi,
                TesisId=tesisId,
            };
            return dto;
        }

        /// <summary>
        /// Only TesisId and Ad are written. On update every other column keeps its loaded value,
        /// and a new Tesis gets no Uid here.
        /// </summary>
        public static Tesis MapRequest(TesisRequest request,Tesis entity = null)
        {
            if (entity == null)
            {
                entity = new Tesis();
            }

            
            entity.TesisId = request.TesisId;
            entity.Ad = request.Ad;
            

            return entity;
        }
    }
}
