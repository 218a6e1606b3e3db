/*
 * Converts Imisyon records between entity, DTO, request and an export DTO. The Map pair mirrors
 * company, facility, date and status-id fields in both directions. MapRequest overwrites most
 * editable fields from a request and resolves the display names of the measurement reason and
 * status from their ids. UpdateMapRequest changes only the status and the updater. ExportMap
 * produces a row of display texts, with names in place of ids.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class ImisyonMapper
    {
        /// <summary>
        /// Only the ids of OlcumNedeni and EmisyonStatusu reach the DTO, not their display names.
        /// LaboratuvarId and the other numeric keys are not copied either.
        /// </summary>
        public static ImisyonDto Map(Imisyon item)
        {
            var result = new ImisyonDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
				   Aciklama = item.Aciklama,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                OlcumNedeniId = item.OlcumNedeniId,
                EmisyonStatusuId = item.EmisyonStatusuId,
                KayitNumarasi = item.KayitNumarasi,
                FBSdeYok = item.FBSdeYok,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                KayitOlusturmaTarihi = item.KayitOlusturmaTarihi,
                OlcumYapilacakTesisId = item.OlcumYapilacakTesisId,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,
                FirmaAdi = item.FirmaAdi,
                FirmaAdresBilgisi = item.FirmaAdresBilgisi,
                VergiDairesi = item.VergiDairesi,
                VergiNumarasi = item.VergiNumarasi,
                TesisSorumlusuKimlikBilgisi = item.TesisSorumlusuKimlikBilgisi,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                TesisId = item.TesisId
            };
				return result;
        }
        
        /// <summary>
        /// Restores ids only. The OlcumNedeni and EmisyonStatusu texts and LaboratuvarId remain at
        /// their defaults on the new entity, whereas MapRequest sets both id and text.
        /// </summary>
        public static Imisyon Map(ImisyonDto item)
        {
            var entity = new Imisyon
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                KayitNumarasi = item.KayitNumarasi,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                OlcumNedeniId = item.OlcumNedeniId,
                EmisyonStatusuId = item.EmisyonStatusuId,
                KayitOlusturmaTarihi = item.KayitOlusturmaTarihi,
                OlcumYapilacakTesisId = item.OlcumYapilacakTesisId,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,
                FBSdeYok = item.FBSdeYok,
                FirmaAdi = item.FirmaAdi,
                FirmaAdresBilgisi = item.FirmaAdresBilgisi,
                VergiDairesi = item.VergiDairesi,
                VergiNumarasi = item.VergiNumarasi,
                TesisSorumlusuKimlikBilgisi = item.TesisSorumlusuKimlikBilgisi,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                TesisId = item.TesisId
            };
            return entity;
        }

        public static Imisyon MapRequest(ImisyonRequest request, Imisyon entity = null, Laboratuvar laboratuvar = null)
        {           
            // A missing entity is created with the request's Uid, and Guncelleyen is recorded as
            // creator. An existing entity keeps its Uid and Olusturan, and this method never
            // writes IlMudurluguId or IlMudurlugu.
            if (entity == null)
                entity = new Imisyon { Uid = request.Uid, Olusturan = request.Guncelleyen };

            entity.Guncelleyen = request.Guncelleyen;
			entity.KayitNumarasi= entity.KayitNumarasi;
			entity.OlcumNedeniId= request.OlcumNedeniId;
			// Each id is paired with its display name, looked up through Enumeration.FromValue on
			// the same request id, so the stored id and text correspond.
			entity.OlcumNedeni = Enumeration.FromValue<OlcumNedeni>(request.OlcumNedeniId).DisplayName;
			entity.EmisyonStatusuId= request.EmisyonStatusuId;
			entity.EmisyonStatusu = Enumeration.FromValue<EmisyonStatusu>(request.EmisyonStatusuId).DisplayName;
			entity.KayitOlusturmaTarihi= request.KayitOlusturmaTarihi;
			entity.FBSdeYok= request.FBSdeYok;
			entity.FirmaAdi= request.FirmaAdi;
			entity.FirmaAdresBilgisi= request.FirmaAdresBilgisi;
			entity.OlcumYapilacakTesisId= request.OlcumYapilacakTesisId;
			entity.OlcumYapilacakTesis= request.OlcumYapilacakTesis;
			entity.OlcumYapilacakTesisAdresi= request.OlcumYapilacakTesisAdresi;
			entity.VergiDairesi= request.VergiDairesi;
			entity.VergiNumarasi= request.VergiNumarasi;
			entity.OlcumBaslangicTarihi= request.OlcumBaslangicTarihi;
			entity.OlcumBitisTarihi= request.OlcumBitisTarihi;
            entity.TesisSorumlusuKimlikBilgisi = request.TesisSorumlusuKimlikBilgisi;
            // TesisId is overwritten only for values other than 0 and 1. For example, a request
            // with TesisId 1 leaves an existing entity's TesisId unchanged and a new entity's at
            // its default.
            if (request.TesisId != 0 && request.TesisId != 1)
            {
                entity.TesisId = request.TesisId;
            }

            // Without a laboratuvar, LaboratuvarId, LaboratuvarUid and the laboratory name stay as
            // they were.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            return entity;
        }

        /// <summary>
        /// Status-only update: apart from Guncelleyen and the status id and text, no field changes,
        /// so the rest of a loaded entity is undisturbed. Called without an entity, it returns a
        /// new one holding only Uid, Olusturan, Guncelleyen and the status.
        /// </summary>
        public static Imisyon UpdateMapRequest(ImisyonRequest request, Imisyon entity = null)
        {
            if (entity == null)
                entity = new Imisyon { Uid = request.Uid, Olusturan = request.Guncelleyen };

            entity.Guncelleyen = request.Guncelleyen;
            entity.EmisyonStatusuId = request.EmisyonStatusuId;
            entity.EmisyonStatusu = Enumeration.FromValue<EmisyonStatusu>(request.EmisyonStatusuId).DisplayName;

            return entity;
        }


		/// <summary>
		/// Returns a flat row of display values. Text fields such as OlcumNedeni, EmisyonStatusu
		/// and IlMudurlugu are copied instead of their ids, and Uid and every id are left out.
		/// </summary>
		public static ImisyonExportDto ExportMap(Imisyon item)
		{
			var result = new ImisyonExportDto
			{
							Laboratuvar = item.Laboratuvar,
							OlcumNedeni = item.OlcumNedeni,
							EmisyonStatusu = item.EmisyonStatusu,
							KayitNumarasi = item.KayitNumarasi,
							OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
							OlcumBitisTarihi = item.OlcumBitisTarihi,
							KayitOlusturmaTarihi = item.KayitOlusturmaTarihi,
							OlcumYapilacakTesis = item.OlcumYapilacakTesis,
							OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,
							FirmaAdi = item.FirmaAdi,
							FirmaAdresBilgisi = item.FirmaAdresBilgisi,
							VergiDairesi = item.VergiDairesi,
							VergiNumarasi = item.VergiNumarasi,
							TesisSorumlusuKimlikBilgisi = item.TesisSorumlusuKimlikBilgisi,
							IlMudurlugu = item.IlMudurlugu
			};
				return result;
		   }
    }
}
