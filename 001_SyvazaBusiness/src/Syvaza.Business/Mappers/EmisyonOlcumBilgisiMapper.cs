/*
 * Converts emission measurement records between entity, DTO and request. The Map pair mirrors the
 * measured gas values, measurement dates and related-row identifiers in both directions.
 * MapRequest writes a request onto a new or existing entity and derives the measurement order's
 * display text from its id. It attaches a source and a laboratory only when the caller supplies
 * them.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class EmisyonOlcumBilgisiMapper
    {
        /// <summary>
        /// Numeric keys such as KaynakId and LaboratuvarId, and the OlcumSirasi text, are not
        /// copied. DTO consumers get only OlcumSirasiId.
        /// </summary>
        public static EmisyonOlcumBilgisiDto Map(EmisyonOlcumBilgisi item)
        {
            var result = new EmisyonOlcumBilgisiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
				   Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                OlcumSirasiId = item.OlcumSirasiId,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                GazSicakligi = item.GazSicakligi,
                Oksijen = item.Oksijen,
                Basinc = item.Basinc,
                Nem = item.Nem,
                BacaGaziHizi = item.BacaGaziHizi,
                BacaGaziDebisi = item.BacaGaziDebisi,
                YanmaVerimi = item.YanmaVerimi,
                NormalSartlardaBacaGaziDebisi = item.NormalSartlardaBacaGaziDebisi,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak
            };
				return result;
        }
        
        /// <summary>
        /// The new entity gets OlcumSirasiId but not the OlcumSirasi text or any numeric foreign
        /// key, so those stay at their defaults.
        /// </summary>
        public static EmisyonOlcumBilgisi Map(EmisyonOlcumBilgisiDto item)
        {
            var entity = new EmisyonOlcumBilgisi
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                OlcumSirasiId = item.OlcumSirasiId,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                GazSicakligi = item.GazSicakligi,
                Oksijen = item.Oksijen,
                Basinc = item.Basinc,
                Nem = item.Nem,
                BacaGaziHizi = item.BacaGaziHizi,
                BacaGaziDebisi = item.BacaGaziDebisi,
                YanmaVerimi = item.YanmaVerimi,
                NormalSartlardaBacaGaziDebisi = item.NormalSartlardaBacaGaziDebisi,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak
            };
            return entity;
        }

        public static EmisyonOlcumBilgisi MapRequest(EmisyonOlcumBilgisiRequest request, EmisyonOlcumBilgisi entity = null,Kaynak kaynak=null, Laboratuvar laboratuvar=null)
        {           
            // A missing entity is created with the request's Uid, and the request's Guncelleyen is
            // recorded as creator. An existing entity keeps its Uid and Olusturan.
            if (entity == null)
                entity = new EmisyonOlcumBilgisi { Uid = request.Uid, Olusturan = request.Guncelleyen };

            entity.Guncelleyen = request.Guncelleyen;
			entity.EmisyonUid= request.EmisyonUid;
			entity.GazSicakligi= request.GazSicakligi;
			entity.Oksijen= request.Oksijen;
			entity.Basinc= request.Basinc;
			entity.Nem= request.Nem;
			entity.BacaGaziHizi= request.BacaGaziHizi;
			entity.BacaGaziDebisi= request.BacaGaziDebisi;
			entity.YanmaVerimi= request.YanmaVerimi;
			entity.NormalSartlardaBacaGaziDebisi= request.NormalSartlardaBacaGaziDebisi;
			entity.OlcumBaslangicTarihi= request.OlcumBaslangicTarihi;
			entity.OlcumBitisTarihi= request.OlcumBitisTarihi;
			// Id and display text are set as a pair. The text is looked up through
			// Enumeration.FromValue from the same request id, so the two match within one call.
			entity.OlcumSirasiId= request.OlcumSirasiId;
			entity.OlcumSirasi= Enumeration.FromValue<OlcumSirasi>(request.OlcumSirasiId).DisplayName;

            // The two related objects are optional and independent. A null kaynak or laboratuvar
            // leaves its own Id, Uid and name fields as they were.
            if (kaynak != null)
            {
                entity.KaynakId = kaynak.Id;
                entity.KaynakUid = kaynak.Uid;
                entity.Kaynak = kaynak.KaynakAdi;
            }

            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            return entity;
        }		
    }
}
