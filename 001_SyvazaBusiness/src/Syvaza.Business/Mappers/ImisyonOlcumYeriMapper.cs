/*
 * Copies ImisyonOlcumYeri records between entity, DTO and request forms. Each static method builds
 * or fills one object field by field and shares no state with the others.
 */
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Contract.Enumerations;

namespace Syvaza.Business.Mappers
{
    public class ImisyonOlcumYeriMapper
    {
        /// <summary>
        /// The two Map overloads carry the same eight fields in opposite directions, including the
        /// X and Y coordinates and the location number.
        /// </summary>
        public static ImisyonOlcumYeriDto Map(ImisyonOlcumYeri item)
        {
            ImisyonOlcumYeriDto newItem = new ImisyonOlcumYeriDto();
            newItem.Uid = item.Uid;
            newItem.Guncelleyen = item.Guncelleyen;
            newItem.Aktif = item.Aktif;
            newItem.Aciklama = item.Aciklama;
            newItem.ImisyonUid = item.ImisyonUid;
            newItem.CografiKoordinatX = item.CografiKoordinatX;
            newItem.CografiKoordinatY = item.CografiKoordinatY;
            newItem.OlcumYeriNumarasi = item.OlcumYeriNumarasi;

            return newItem;
        }

        public static ImisyonOlcumYeri Map(ImisyonOlcumYeriDto item)
        {
            ImisyonOlcumYeri newItem = new ImisyonOlcumYeri();
            newItem.Uid = item.Uid;
            newItem.Guncelleyen = item.Guncelleyen;
            newItem.Aktif = item.Aktif;
            newItem.Aciklama = item.Aciklama;
            newItem.ImisyonUid = item.ImisyonUid;
            newItem.CografiKoordinatX = item.CografiKoordinatX;
            newItem.CografiKoordinatY = item.CografiKoordinatY;
            newItem.OlcumYeriNumarasi = item.OlcumYeriNumarasi;

            return newItem;
        }
        /// <summary>
        /// Writes the request's fields onto a passed entity in place, or onto a new one whose Uid
        /// comes from the request, and stores the request's Guncelleyen as Olusturan. The
        /// OlcumYeriNumarasi and Aciklama set here are the two fields that
        /// ImisyonOlcumBilgisiMapper.MapRequest joins into its OlcumYeri text.
        /// </summary>
        public static ImisyonOlcumYeri MapRequest(ImisyonOlcumYeriRequest request, ImisyonOlcumYeri entity = null)
        {
            if (entity == null)
                entity = new ImisyonOlcumYeri() { Uid = request.Uid };
            entity.Aciklama = request.Aciklama;
            entity.Olusturan = request.Guncelleyen;
            entity.ImisyonUid = request.ImisyonUid;
            entity.CografiKoordinatX = request.CografiKoordinatX;
            entity.CografiKoordinatY = request.CografiKoordinatY;
            entity.OlcumYeriNumarasi = request.OlcumYeriNumarasi;





            return entity;
        }
    }
}
