/*
 * Converts emission source records between the data entity, its DTO and the incoming request. The
 * two Map overloads copy the same set of properties in each direction. MapRequest fills a new
 * entity or overwrites a loaded one from a request, and can link a source record.
 * MapSistemNumarali only rebinds the identifiers of an entity the caller already holds.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class EmisyonKaynakBilgisiMapper
    {
        /// <summary>
        /// Only the listed properties are copied. KaynakId and Olusturan are not carried over, so
        /// the DTO refers to the related source only by KaynakUid and Kaynak.
        /// </summary>
        public static EmisyonKaynakBilgisiDto Map(EmisyonKaynakBilgisi item)
        {
            var result = new EmisyonKaynakBilgisiDto
            {
                Uid = item.Uid,
                EmisyonUid = item.EmisyonUid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
				   Aciklama = item.Aciklama,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                CografiKoordinatX = item.CografiKoordinatX,
                CografiKoordinatY = item.CografiKoordinatY,
                IsilGucu = item.IsilGucu,
                BacaCapi = item.BacaCapi,
				BacaYuksekligiCatidan = item.BacaYuksekligiCatidan,
				BacaYuksekligiYerden = item.BacaYuksekligiYerden,
                YakitMiktari = item.YakitMiktari,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak,
                YakitTuru = item.YakitTuru,
                KaynakNumarasi = item.KaynakNumarasi,
                ToplamOlcumSuresi = item.ToplamOlcumSuresi
            };
				return result;
        }
        
        /// <summary>
        /// Builds a new, detached entity. KaynakId, Olusturan and any other property not listed
        /// stay at their type defaults.
        /// </summary>
        public static EmisyonKaynakBilgisi Map(EmisyonKaynakBilgisiDto item)
        {
            var entity = new EmisyonKaynakBilgisi
            {
                Uid = item.Uid,
                EmisyonUid = item.EmisyonUid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                CografiKoordinatX = item.CografiKoordinatX,
                CografiKoordinatY = item.CografiKoordinatY,
                IsilGucu = item.IsilGucu,
                BacaCapi = item.BacaCapi,
                BacaYuksekligiCatidan = item.BacaYuksekligiCatidan,
                BacaYuksekligiYerden = item.BacaYuksekligiYerden,
                YakitMiktari = item.YakitMiktari,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak,
                YakitTuru = item.YakitTuru,
                KaynakNumarasi = item.KaynakNumarasi,
                ToplamOlcumSuresi =item.ToplamOlcumSuresi
            };
            return entity;
        }

        public static EmisyonKaynakBilgisi MapRequest(EmisyonKaynakBilgisiRequest request, EmisyonKaynakBilgisi entity = null,Kaynak kaynak=null)
        {           
            // With no entity passed, a new one is created and the request's Guncelleyen is
            // recorded as its creator. With an existing entity, Uid and Olusturan are kept and
            // only the fields below are overwritten.
            if (entity == null)
                entity = new EmisyonKaynakBilgisi { Uid = request.Uid, Olusturan = request.Guncelleyen };

            entity.EmisyonUid = request.EmisyonUid;
            entity.Guncelleyen = request.Guncelleyen;
			entity.KaynakNumarasi= request.KaynakNumarasi;
			entity.CografiKoordinatX= request.CografiKoordinatX;
			entity.CografiKoordinatY= request.CografiKoordinatY;
			entity.IsilGucu= request.IsilGucu;
			entity.BacaCapi= request.BacaCapi;
			entity.BacaYuksekligiCatidan= request.BacaYuksekligiCatidan;
			entity.BacaYuksekligiYerden= request.BacaYuksekligiYerden;
			entity.YakitMiktari= request.YakitMiktari;
			entity.YakitTuru= request.YakitTuru;
            // The total measurement duration is reset to zero on every call, including updates of
            // an existing entity.
            entity.ToplamOlcumSuresi = 0;
			
            // Without a kaynak, the three source fields are left as they were: an update keeps the
            // previous link, and a new entity keeps the defaults.
            if (kaynak != null)
            {
                entity.KaynakId = kaynak.Id;
                entity.KaynakUid = kaynak.Uid;
                entity.Kaynak = kaynak.KaynakAdi;
            }


            return entity;
        }


        /// <summary>
        /// Only Uid and EmisyonUid are overwritten; every other field of the passed entity stays as
        /// it was. A null entity throws on the first assignment.
        /// </summary>
        public static EmisyonKaynakBilgisi MapSistemNumarali(EmisyonKaynakBilgisiRequest request, EmisyonKaynakBilgisi entity)
        {
           
            entity.Uid = request.Uid;
            entity.EmisyonUid = request.EmisyonUid;
           
            return entity;
        }
	}
}
