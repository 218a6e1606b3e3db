/*
 * Maps GurultuTitresimKaynakBilgisi records, each tied to an emission by EmisyonUid, between
 * entity, DTO and request. Both Map overloads copy the same seven fields. MapRequest also stores
 * the display name of the measurement place next to its id.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class GurultuTitresimKaynakBilgisiMapper
    {
        public static GurultuTitresimKaynakBilgisiDto Map(GurultuTitresimKaynakBilgisi item)
        {
            var model = new GurultuTitresimKaynakBilgisiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                EmisyonUid = item.EmisyonUid,
                KoordinatX = item.KoordinatX,
                KoordinatY = item.KoordinatY,
                OlcumYeriId = item.OlcumYeriId,
                Aciklama = item.Aciklama
            };

            return model;
        }

        public static GurultuTitresimKaynakBilgisi Map(GurultuTitresimKaynakBilgisiDto item)
        {
            var model = new GurultuTitresimKaynakBilgisi
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                EmisyonUid = item.EmisyonUid,
                KoordinatX = item.KoordinatX,
                KoordinatY = item.KoordinatY,
                OlcumYeriId = item.OlcumYeriId,
                Aciklama = item.Aciklama
            };

            return model;
        }

        /// <summary>
        /// A new entity takes Uid and Olusturan from the request, while an existing one keeps both.
        /// OlcumYeriId is resolved through Enumeration.FromValue and its DisplayName is kept in
        /// OlcumYeri. The measurement mapper later joins OlcumYeri with Aciklama to label a source,
        /// so both fields matter there.
        /// </summary>
        public static GurultuTitresimKaynakBilgisi MapRequest(GurultuTitresimKaynakBilgisiRequest request, GurultuTitresimKaynakBilgisi entity = null)
        {
            if (entity == null)
            {
                entity = new GurultuTitresimKaynakBilgisi
                {
                    Uid = request.Uid,
                    Olusturan = request.Guncelleyen
                };
            }

            entity.Guncelleyen = request.Guncelleyen;
            entity.EmisyonUid = request.EmisyonUid;
            entity.KoordinatX = request.KoordinatX;
            entity.KoordinatY = request.KoordinatY;
            entity.OlcumYeriId = request.OlcumYeriId;
            entity.OlcumYeri = Enumeration.FromValue<OlcumYeri>(request.OlcumYeriId).DisplayName;
            entity.Aciklama = request.Aciklama;

            return entity;
        }
    }
}
