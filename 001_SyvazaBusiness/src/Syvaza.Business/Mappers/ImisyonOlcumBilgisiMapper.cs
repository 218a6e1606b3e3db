/*
 * Converts ImisyonOlcumBilgisi records between entity, DTO and request forms through static
 * field-by-field copies. MapRequest builds the OlcumYeri display text itself from an
 * ImisyonOlcumYeri record the caller passes, while the Map overloads only copy that text.
 */
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Contract.Enumerations;

namespace Syvaza.Business.Mappers
{
    public class ImisyonOlcumBilgisiMapper
    {
        /// <summary>
        /// Both Map overloads copy the same eleven fields in opposite directions; OlcumYeriId is
        /// not among them.
        /// </summary>
        public static ImisyonOlcumBilgisiDto Map(ImisyonOlcumBilgisi item)
        {
            ImisyonOlcumBilgisiDto newItem = new ImisyonOlcumBilgisiDto();
            newItem.Uid = item.Uid;
            newItem.Guncelleyen = item.Guncelleyen;
            newItem.Aktif = item.Aktif;
            newItem.Aciklama = item.Aciklama;
            newItem.ImisyonUid = item.ImisyonUid;
            newItem.OlcumYeriUid = item.OlcumYeriUid;
            newItem.OlcumYeri = item.OlcumYeri;
            newItem.Koordinat = item.Koordinat;
            newItem.OlcumDegeri = item.OlcumDegeri;
            newItem.OlcumBaslangicTarihi = item.OlcumBaslangicTarihi;
            newItem.OlcumBitisTarihi = item.OlcumBitisTarihi;

            return newItem;
        }

        public static ImisyonOlcumBilgisi Map(ImisyonOlcumBilgisiDto item)
        {
            ImisyonOlcumBilgisi newItem = new ImisyonOlcumBilgisi();
            newItem.Uid = item.Uid;
            newItem.Guncelleyen = item.Guncelleyen;
            newItem.Aktif = item.Aktif;
            newItem.Aciklama = item.Aciklama;
            newItem.ImisyonUid = item.ImisyonUid;
            newItem.OlcumYeriUid = item.OlcumYeriUid;
            newItem.OlcumYeri = item.OlcumYeri;
            newItem.Koordinat = item.Koordinat;
            newItem.OlcumDegeri = item.OlcumDegeri;
            newItem.OlcumBaslangicTarihi = item.OlcumBaslangicTarihi;
            newItem.OlcumBitisTarihi = item.OlcumBitisTarihi;
            return newItem;
        }
        /// <summary>
        /// Fills a passed entity in place, or a new one carrying the request's Uid. The request's
        /// Guncelleyen goes into Olusturan, and Aciklama is not set from the request.
        /// </summary>
        public static ImisyonOlcumBilgisi MapRequest(ImisyonOlcumBilgisiRequest request, ImisyonOlcumBilgisi entity = null, ImisyonOlcumYeri olcumYeri = null)
        {
            if (entity == null)
                entity = new ImisyonOlcumBilgisi() { Uid = request.Uid };

            entity.Olusturan = request.Guncelleyen;
            entity.ImisyonUid = request.ImisyonUid;
            entity.Koordinat = request.Koordinat;
            entity.OlcumDegeri = request.OlcumDegeri;
            entity.OlcumBaslangicTarihi = request.OlcumBaslangicTarihi;
            entity.OlcumBitisTarihi = request.OlcumBitisTarihi;

            if(olcumYeri!=null)
            {
                entity.OlcumYeriId = olcumYeri.Id;
                entity.OlcumYeriUid = olcumYeri.Uid;
                // The location text is the number and description joined by " - ". Number 3 with
                // description "North" gives "3 - North", and a null description leaves "3 - ".
                entity.OlcumYeri = olcumYeri.OlcumYeriNumarasi +" - "+ olcumYeri.Aciklama;
            }

            return entity;
        }
    }
}
