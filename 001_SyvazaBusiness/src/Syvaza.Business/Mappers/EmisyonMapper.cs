/*
 * Converts Emisyon records between the database entity, its DTO, incoming requests and an export
 * row, and every method is static. The Map overloads copy fields one way or the other. MapRequest
 * fills a new or existing entity from a request and turns each enumeration id into its display
 * name. UpdateMapRequest changes only the updater and the status. ExportMap reads back the
 * display-name texts that MapRequest stored, so export rows show text rather than ids.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class EmisyonMapper
    {
        /// <summary>
        /// Copies the entity into a DTO field by field. The DTO gets the ids for group, measurement
        /// reason, type, audit result and status, but not the display-name texts stored beside
        /// them, and it does not get Olusturan.
        /// </summary>
        public static EmisyonDto Map(Emisyon item)
        {
            var model = new EmisyonDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                EmisyonGrubuId = item.EmisyonGrubuId,
                FBSdeYok = item.FBSdeYok,
                OlcumNedeniId = item.OlcumNedeniId,
                EmisyonTipi = item.EmisyonTipi,
                EmisyonTuruId = item.EmisyonTuruId,
                KayitNumarasi = item.KayitNumarasi,
                SistemNumarasi = item.SistemNumarasi,
                DenetimSonucuId = item.DenetimSonucuId,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                KayitOlusturmaTarihi = item.KayitOlusturmaTarihi,
                OlcumYapilacakTesisId = item.OlcumYapilacakTesisId,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,
                FirmaAdi = item.FirmaAdi,
                FirmaAdresBilgisi = item.FirmaAdresBilgisi,
                TesisSorumlusuKimlikBilgisi = item.TesisSorumlusuKimlikBilgisi,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                TesisId = item.TesisId,
                CalismaHakki = item.CalismaHakki,
                EmisyonStatusuId = item.EmisyonStatusuId,
                MerkezLaboratuvarUid = item.MerkezLaboratuvarUid,
                MerkezLaboratuvar = item.MerkezLaboratuvar,
            };

            return model;
        }

        /// <summary>
        /// Copies a DTO into a fresh entity. The display-name fields and Olusturan are not set
        /// here, so the texts used by ExportMap have to come from MapRequest.
        /// </summary>
        public static Emisyon Map(EmisyonDto item)
        {
            var model = new Emisyon
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                KayitNumarasi = item.KayitNumarasi,
                SistemNumarasi = item.SistemNumarasi,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                EmisyonGrubuId = item.EmisyonGrubuId,
                FBSdeYok = item.FBSdeYok,
                OlcumNedeniId = item.OlcumNedeniId,
                DenetimSonucuId = item.DenetimSonucuId,
                EmisyonTipi = item.EmisyonTipi,
                EmisyonTuruId = item.EmisyonTuruId,
                KayitOlusturmaTarihi = item.KayitOlusturmaTarihi,
                OlcumYapilacakTesisId = item.OlcumYapilacakTesisId,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,
                FirmaAdi = item.FirmaAdi,
                FirmaAdresBilgisi = item.FirmaAdresBilgisi,
                TesisSorumlusuKimlikBilgisi = item.TesisSorumlusuKimlikBilgisi,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                TesisId = item.TesisId,
                CalismaHakki = item.CalismaHakki,
                EmisyonStatusuId = item.EmisyonStatusuId,
                MerkezLaboratuvarUid = item.MerkezLaboratuvarUid,
                MerkezLaboratuvar = item.MerkezLaboratuvar,
            };

            return model;
        }

        /// <summary>
        /// Writes request values onto the given entity and returns that same instance, or creates
        /// one when entity is null. The caller looks up laboratuvar and merkezLaboratuvar
        /// beforehand. When either is null, the matching lab fields keep whatever the entity
        /// already held.
        /// </summary>
        public static Emisyon MapRequest(EmisyonRequest request, Emisyon entity = null, Laboratuvar laboratuvar = null, Laboratuvar merkezLaboratuvar = null)
        {
            // Only a newly created entity takes Uid and Olusturan from the request, so an existing
            // record keeps its identity and its original creator.
            if (entity == null)
            {
                entity = new Emisyon
                {
                    Uid = request.Uid,
                    Olusturan = request.Guncelleyen
                };
            }

            entity.Guncelleyen = request.Guncelleyen;
            entity.KayitNumarasi = entity.KayitNumarasi;
            // A null SistemNo keeps the stored system number, so a request that leaves it out does
            // not erase it. A non-null value replaces the stored one.
            entity.SistemNumarasi = request.SistemNo??entity.SistemNumarasi;

            entity.FBSdeYok = request.FBSdeYok;

            entity.EmisyonStatusuId = request.EmisyonStatusuId;
            // Each enumeration id is resolved with Enumeration.FromValue, and its DisplayName is
            // saved next to the id so the two stay in step. Changing an id without the matching
            // name line would leave exports showing the old text.
            entity.EmisyonStatusu = Syvaza.Core.Enumerations.Enumeration.FromValue<EmisyonStatusu>(request.EmisyonStatusuId).DisplayName;

            entity.EmisyonGrubuId = request.EmisyonGrubuId;
            entity.EmisyonGrubu = Core.Enumerations.Enumeration.FromValue<EmisyonGrubu>(request.EmisyonGrubuId).DisplayName;
            entity.OlcumNedeniId = request.OlcumNedeniId;
            entity.OlcumNedeni = Core.Enumerations.Enumeration.FromValue<OlcumNedeni>(request.OlcumNedeniId).DisplayName;
            entity.EmisyonTipi = request.EmisyonTipi;
            entity.EmisyonTuruId = request.EmisyonTuruId;
            entity.EmisyonTuru = Core.Enumerations.Enumeration.FromValue<EmisyonTuru>(request.EmisyonTuruId).DisplayName;
            entity.DenetimSonucuId = request.DenetimSonucuId;
            entity.DenetimSonucu = Core.Enumerations.Enumeration.FromValue<DenetimSonucu>(request.DenetimSonucuId).DisplayName;
            entity.KayitOlusturmaTarihi = request.KayitOlusturmaTarihi;
            entity.OlcumBaslangicTarihi = request.OlcumBaslangicTarihi;
            entity.OlcumBitisTarihi = request.OlcumBitisTarihi;
            entity.OlcumYapilacakTesisId = request.OlcumYapilacakTesisId;
            entity.OlcumYapilacakTesis = request.OlcumYapilacakTesis;
            entity.OlcumYapilacakTesisAdresi = request.OlcumYapilacakTesisAdresi;
            entity.FirmaAdi = request.FirmaAdi;
            entity.FirmaAdresBilgisi = request.FirmaAdresBilgisi;
            entity.TesisSorumlusuKimlikBilgisi = request.TesisSorumlusuKimlikBilgisi;
            entity.CalismaHakki = request.CalismaHakki;
            // TesisId values 0 and 1 leave the stored facility untouched, and any other value
            // overwrites it. For example, a request TesisId of 42 replaces the stored id, while 1
            // keeps the previous one.
            if (request.TesisId != 0 && request.TesisId != 1)
            { 
                entity.TesisId = request.TesisId;
            }

            // Copies the lab's internal Id along with its Uid and name, so the entity holds both
            // the key and the text shown to users.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            // For the central lab only the Uid and name are copied; no internal Id is set.
            if (merkezLaboratuvar != null)
            {
                entity.MerkezLaboratuvarUid = merkezLaboratuvar.Uid;
                entity.MerkezLaboratuvar = merkezLaboratuvar.Ad;
            }

            return entity;
        }

        /// <summary>
        /// Status-only update: it sets the updater, the status id and its display name, and leaves
        /// every other field as it was. Without an entity, the new one holds just Uid, Olusturan,
        /// Guncelleyen and the status pair.
        /// </summary>
        public static Emisyon UpdateMapRequest(EmisyonRequest request, Emisyon entity = null)
        {
            if (entity == null)
            {
                entity = new Emisyon
                {
                    Uid = request.Uid,
                    Olusturan = request.Guncelleyen
                };
            }

            entity.Guncelleyen = request.Guncelleyen;
            entity.EmisyonStatusuId = request.EmisyonStatusuId;
            entity.EmisyonStatusu = Core.Enumerations.Enumeration.FromValue<EmisyonStatusu>(request.EmisyonStatusuId).DisplayName;
            return entity;
        }

        /// <summary>
        /// Export rows carry display texts (EmisyonGrubu, OlcumNedeni, EmisyonTuru, DenetimSonucu,
        /// EmisyonStatusu) instead of ids and leave out Uid and the other keys. Those texts are the
        /// ones MapRequest stored, so the export shows whatever the entity holds in those fields.
        /// </summary>
        public static EmisyonExportDto ExportMap(Emisyon item)
        {
            var exportModel = new EmisyonExportDto
            {
                Aktif = item.Aktif,
                Laboratuvar = item.Laboratuvar,
                EmisyonGrubu = item.EmisyonGrubu,
                OlcumNedeni = item.OlcumNedeni,
                EmisyonTipi = item.EmisyonTipi,
                EmisyonTuru = item.EmisyonTuru,
                KayitNumarasi = item.KayitNumarasi,
                SistemNumarasi = item.SistemNumarasi,
                DenetimSonucu = item.DenetimSonucu,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                KayitOlusturmaTarihi = item.KayitOlusturmaTarihi,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,
                FirmaAdi = item.FirmaAdi,
                FirmaAdresBilgisi = item.FirmaAdresBilgisi,
                TesisSorumlusuKimlikBilgisi = item.TesisSorumlusuKimlikBilgisi,
                IlMudurlugu = item.IlMudurlugu,
                EmisyonStatusu = item.EmisyonStatusu,
                MerkezLaboratuvar = item.MerkezLaboratuvar,
            };

            return exportModel;
        }
    }
}
