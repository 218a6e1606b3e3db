/*
 * Maps GurultuTitresim records between entity, DTO, request and export row, in the same shape as
 * the Emisyon mapper. The Map overloads are plain copies in both directions. MapRequest does a
 * full fill and saves a display name for each enumeration id. UpdateMapRequest changes only the
 * status, and ExportMap keeps texts rather than ids. The request type spells the facility fields
 * differently from the entity, and MapRequest matches them up.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class GurultuTitresimMapper
    {
        /// <summary>
        /// Copies the entity into a DTO. Enumeration ids go across, but their stored display names
        /// and Olusturan do not.
        /// </summary>
        public static GurultuTitresimDto Map(GurultuTitresim item)
        {
            var model = new GurultuTitresimDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                FBSdeYok = item.FBSdeYok,
                FirmaAdi = item.FirmaAdi,
                FirmaAdresBilgileri = item.FirmaAdresBilgileri,
                OlcumKapsamiId = item.OlcumKapsamiId,
                KayitNumarasi = item.KayitNumarasi,
                KayitOlusturmaTarihi = item.KayitOlusturmaTarihi,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                OlcumNedeniId = item.OlcumNedeniId,
                OlcumTuruId = item.OlcumTuruId,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                OlcumYapilacakTesisId = item.OlcumYapilacakTesisId,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,
                TesisSorumlusuKimlikBilgisi = item.TesisSorumlusuKimlikBilgisi,
                TesisId = item.TesisId,
                EmisyonStatusuId = item.EmisyonStatusuId,
            };

            return model;
        }

        /// <summary>
        /// Copies a DTO into a fresh entity. The display names are not set here, so ExportMap only
        /// shows them once MapRequest has filled them.
        /// </summary>
        public static GurultuTitresim Map(GurultuTitresimDto item)
        {
            var model = new GurultuTitresim
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                FBSdeYok = item.FBSdeYok,
                FirmaAdi = item.FirmaAdi,
                FirmaAdresBilgileri = item.FirmaAdresBilgileri,
                OlcumKapsamiId = item.OlcumKapsamiId,
                KayitNumarasi = item.KayitNumarasi,
                KayitOlusturmaTarihi = item.KayitOlusturmaTarihi,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                OlcumNedeniId = item.OlcumNedeniId,
                OlcumTuruId = item.OlcumTuruId,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                OlcumYapilacakTesisId = item.OlcumYapilacakTesisId,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,
                TesisSorumlusuKimlikBilgisi = item.TesisSorumlusuKimlikBilgisi,
                TesisId = item.TesisId,
                EmisyonStatusuId = item.EmisyonStatusuId,
            };

            return model;
        }

        /// <summary>
        /// Fills a new or given entity from the request and returns it; an existing entity keeps
        /// its Uid and Olusturan. The caller resolves laboratuvar, and when it is null the lab
        /// fields stay as they were.
        /// </summary>
        public static GurultuTitresim MapRequest(GurultuTitresimRequest request, GurultuTitresim entity = null, Laboratuvar laboratuvar = null)
        {
            if (entity == null)
            {
                entity = new GurultuTitresim
                {
                    Uid = request.Uid,
                    Olusturan = request.Guncelleyen
                };
            }

            entity.Guncelleyen = request.Guncelleyen;
            entity.FBSdeYok = request.FBSdeYok;
            entity.FirmaAdi = request.FirmaAdi;
            entity.FirmaAdresBilgileri = request.FirmaAdresBilgileri;
            entity.OlcumKapsamiId = request.OlcumKapsamiId;
            // Every enumeration id is stored together with its DisplayName from
            // Enumeration.FromValue. Changing an id without also updating its name line would
            // leave exports showing the old text.
            entity.OlcumKapsami = Enumeration.FromValue<OlcumKapsami>(request.OlcumKapsamiId).DisplayName;
            entity.EmisyonStatusuId = request.EmisyonStatusuId;
            entity.EmisyonStatusu = Enumeration.FromValue<EmisyonStatusu>(request.EmisyonStatusuId).DisplayName;
            // Unlike the Emisyon mapper, KayitNumarasi here is taken straight from the request, so
            // whatever the request carries replaces the stored number.
            entity.KayitNumarasi = request.KayitNumarasi;
            entity.KayitOlusturmaTarihi = request.KayitOlusturmaTarihi;
            entity.OlcumBaslangicTarihi = request.OlcumBaslangicTarihi;
            entity.OlcumBitisTarihi = request.OlcumBitisTarihi;
            entity.OlcumNedeniId = request.OlcumNedeniId;
            entity.OlcumNedeni = Enumeration.FromValue<OlcumNedeni>(request.OlcumNedeniId).DisplayName;
            entity.OlcumTuruId = request.OlcumTuruId;
            entity.OlcumTuru = Enumeration.FromValue<OlcumTuru>(request.OlcumTuruId).DisplayName;
            // The request names these fields OlcumYapacak..., while the entity uses
            // OlcumYapilacak...; these lines map one set onto the other.
            entity.OlcumYapilacakTesisAdresi = request.OlcumYapacakTesisAdresi;
            entity.TesisSorumlusuKimlikBilgisi = request.TesisSorumlusuKimlikBilgisi;
            entity.OlcumYapilacakTesisId = request.OlcumYapacakTesisId;
            entity.OlcumYapilacakTesis = request.OlcumYapacakTesis;
            // TesisId 0 or 1 keeps the stored facility. For example, a request TesisId of 7 stores
            // 7, while 0 leaves the earlier value in place.
            if (request.TesisId != 0 && request.TesisId != 1)
            {
                entity.TesisId = request.TesisId;
            }

            // Sets the lab's internal Id, Uid and name together, so the key and the display text
            // come from the same record.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            return entity;
        }
        /// <summary>
        /// Changes only the updater and the status pair, so the other fields of an existing entity
        /// stay unchanged. Without an entity, the new one holds just Uid, Olusturan, Guncelleyen
        /// and the status.
        /// </summary>
        public static GurultuTitresim UpdateMapRequest(GurultuTitresimRequest request, GurultuTitresim entity = null)
        {
            if (entity == null)
            {
                entity = new GurultuTitresim
                {
                    Uid = request.Uid,
                    Olusturan = request.Guncelleyen
                };
            }

            entity.Guncelleyen = request.Guncelleyen;
            entity.EmisyonStatusuId = request.EmisyonStatusuId;
            entity.EmisyonStatusu = Enumeration.FromValue<EmisyonStatusu>(request.EmisyonStatusuId).DisplayName;
            return entity;
        }

        /// <summary>
        /// Export rows hold display texts such as OlcumKapsami, OlcumNedeni and OlcumTuru instead
        /// of their ids, and leave out Uid, FBSdeYok, TesisId and the other keys. They therefore
        /// rely on MapRequest having stored those texts.
        /// </summary>
        public static GurultuTitresimExportDto ExportMap(GurultuTitresim item)
        {
            var exportModel = new GurultuTitresimExportDto
            {
                FirmaAdi = item.FirmaAdi,
                FirmaAdresBilgileri = item.FirmaAdresBilgileri,
                OlcumKapsami = item.OlcumKapsami,
                KayitNumarasi = item.KayitNumarasi,
                KayitOlusturmaTarihi = item.KayitOlusturmaTarihi,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                OlcumNedeni = item.OlcumNedeni,
                OlcumTuru = item.OlcumTuru,
                Laboratuvar = item.Laboratuvar,
                IlMudurlugu = item.IlMudurlugu,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,
                TesisSorumlusuKimlikBilgisi = item.TesisSorumlusuKimlikBilgisi,
                EmisyonStatusu = item.EmisyonStatusu
            };

            return exportModel;
        }
    }
}
