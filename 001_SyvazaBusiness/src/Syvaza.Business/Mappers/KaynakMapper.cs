/*
 * Converts Kaynak records between entity, DTO and request forms through static field copies with
 * no shared state. The two Map overloads carry the same nineteen fields in both directions.
 * MapRequest and UpdateMapRequest both write request values onto a new or passed entity. They
 * differ only in that UpdateMapRequest leaves FirmaId and FirmaveTesis untouched.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class KaynakMapper
    {
        /// <summary>
        /// The Tesis and FirmaveTesis name fields travel with their ids here, unlike in the request
        /// mappers, which do not set Tesis.
        /// </summary>
        public static KaynakDto Map(Kaynak item)
        {
            KaynakDto newItem = new KaynakDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                KaynakAdi = item.KaynakAdi,
                CografiKoordinatX = item.CografiKoordinatX,
                CografiKoordinatY = item.CografiKoordinatY,
                IsilGucu = item.IsilGucu,
                BacaCapi = item.BacaCapi,
                YakitMiktari = item.YakitMiktari,
                BacaYuksekligiCatidan = item.BacaYuksekligiCatidan,
                BacaYuksekligiYerden = item.BacaYuksekligiYerden,
                BacaYuksekligiDirsekFan = item.BacaYuksekligiDirsekFan,
                FirmaId = item.FirmaId,
                FirmaveTesis = item.FirmaveTesis,
                Tesis = item.Tesis,
                TesisUid = item.TesisUid

            };


            return newItem;
        }

        /// <summary>
        /// Mirrors the entity-to-DTO copy. The audit fields Guncelleyen and GuncellemeTarihi are
        /// taken from the DTO as given.
        /// </summary>
        public static Kaynak Map(KaynakDto item)
        {
            Kaynak newItem = new Kaynak()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                KaynakAdi = item.KaynakAdi,
                CografiKoordinatX = item.CografiKoordinatX,
                CografiKoordinatY = item.CografiKoordinatY,
                IsilGucu = item.IsilGucu,
                BacaCapi = item.BacaCapi,
                YakitMiktari = item.YakitMiktari,
                BacaYuksekligiCatidan = item.BacaYuksekligiCatidan,
                BacaYuksekligiYerden = item.BacaYuksekligiYerden,
                BacaYuksekligiDirsekFan = item.BacaYuksekligiDirsekFan,
                FirmaId = item.FirmaId,
                FirmaveTesis = item.FirmaveTesis,
                Tesis = item.Tesis,
                TesisUid = item.TesisUid

            };

            return newItem;
        }

        /// <summary>
        /// Fills a passed entity in place, or a new one keyed by the request's Uid, with Aktif,
        /// TesisUid, the firm fields and all the coordinate, power, fuel and chimney values. Ad,
        /// Aciklama, Tesis and the audit fields are not set, so on a new entity they keep their
        /// defaults.
        /// </summary>
        public static Kaynak MapRequest(KaynakRequest request, Kaynak entity = null)
        {
            if (entity == null)
                entity = new Kaynak() { Uid = request.Uid };
            entity.Aktif = request.Aktif;
            entity.TesisUid = request.TesisUid;
            entity.FirmaId = request.FirmaId;
            entity.FirmaveTesis = request.FirmaveTesis;

            entity.KaynakAdi = request.KaynakAdi;
            entity.CografiKoordinatY = request.CografiKoordinatY;
            entity.CografiKoordinatX = request.CografiKoordinatX;
            entity.IsilGucu = request.IsilGucu;
            entity.BacaCapi = request.BacaCapi;
            entity.YakitMiktari = request.YakitMiktari;
            entity.BacaYuksekligiCatidan = request.BacaYuksekligiCatidan;
            entity.BacaYuksekligiYerden = request.BacaYuksekligiYerden;
            entity.BacaYuksekligiDirsekFan = request.BacaYuksekligiDirsekFan;

            return entity;
        }
        /// <summary>
        /// Same as MapRequest without FirmaId and FirmaveTesis, so an update keeps the firm values
        /// already on the entity. If no entity is passed, those two stay at their defaults.
        /// </summary>
        public static Kaynak UpdateMapRequest(KaynakRequest request, Kaynak entity = null)
        {
            if (entity == null)
                entity = new Kaynak() { Uid = request.Uid };
            entity.Aktif = request.Aktif;
            entity.TesisUid = request.TesisUid;
            entity.KaynakAdi = request.KaynakAdi;
            entity.CografiKoordinatY = request.CografiKoordinatY;
            entity.CografiKoordinatX = request.CografiKoordinatX;
            entity.IsilGucu = request.IsilGucu;
            entity.BacaCapi = request.BacaCapi;
            entity.YakitMiktari = request.YakitMiktari;
            entity.BacaYuksekligiCatidan = request.BacaYuksekligiCatidan;
            entity.BacaYuksekligiYerden = request.BacaYuksekligiYerden;
            entity.BacaYuksekligiDirsekFan = request.BacaYuksekligiDirsekFan;

            return entity;
        }
    }
}
