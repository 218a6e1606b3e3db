/*
 * Maps GurultuTitresimOlcumBilgisi records between entity, DTO and request. The Map overloads copy
 * the same eleven fields in both directions. MapRequest fills an entity from a request, stores
 * display names for the measurement type and order, and labels the record using the source record
 * passed in.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class GurultuTitresimOlcumBilgisiMapper
    {
        public static GurultuTitresimOlcumBilgisiDto Map(GurultuTitresimOlcumBilgisi item)
        {
            var model = new GurultuTitresimOlcumBilgisiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                OlcumSirasiId = item.OlcumSirasiId,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                OlcumTuruId = item.OlcumTuruId,
            };

            return model;
        }

        public static GurultuTitresimOlcumBilgisi Map(GurultuTitresimOlcumBilgisiDto item)
        {
            var model = new GurultuTitresimOlcumBilgisi
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                OlcumSirasiId = item.OlcumSirasiId,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                OlcumTuruId = item.OlcumTuruId,
            };

            return model;
        }

        /// <summary>
        /// Only Uid is set when the entity is created. The fields below come from the request for
        /// new and existing entities alike.
        /// </summary>
        public static GurultuTitresimOlcumBilgisi MapRequest(GurultuTitresimOlcumBilgisiRequest request, GurultuTitresimOlcumBilgisi entity = null, GurultuTitresimKaynakBilgisi kaynak = null)
        {
            if (entity == null)
            {
                entity = new GurultuTitresimOlcumBilgisi
                {
                    Uid = request.Uid
                };
            }

            entity.EmisyonUid = request.EmisyonUid;
            entity.Olusturan = request.Guncelleyen;
            entity.OlcumBaslangicTarihi = request.OlcumBaslangicTarihi;
            entity.OlcumBitisTarihi = request.OlcumBitisTarihi;
            entity.OlcumTuruId = request.OlcumTuruId;
            // Both ids are resolved through Enumeration.FromValue, and their DisplayName texts are
            // stored next to them so the id and the text stay in step.
            entity.OlcumTuru = Enumeration.FromValue<OlcumTuru>(request.OlcumTuruId).DisplayName;
            entity.OlcumSirasiId = request.OlcumSirasiId;
            entity.OlcumSirasi = Enumeration.FromValue<OlcumSirasi>(request.OlcumSirasiId).DisplayName;
            
            // Kaynak is built from the source's OlcumYeri text, a " - " separator and its
            // Aciklama; for example, X and Y give "X - Y". When kaynak is null, the source link
            // and its label keep their previous values.
            if (kaynak != null)
            {
                entity.KaynakId = kaynak.Id;
                entity.KaynakUid = kaynak.Uid;
                entity.Kaynak = kaynak.OlcumYeri + " - " + kaynak.Aciklama;
            }

            return entity;
        }
    }
}
