/*
 * Converts measurement analysis records between entity, DTO, request and export shape. Map and
 * MapEntity build the same DTO from an entity, and Map also attaches a list of already-mapped
 * document parameter DTOs. Map from a DTO goes back to an entity, carrying enumeration display
 * texts as well as ids. MapRequest creates or updates an entity from a request and derives the
 * purpose, report-result and status texts from their ids. Optional regulation, scope and lab
 * records then overwrite the matching links. ExportMap keeps only readable text fields for export.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using System.Collections.Generic;

namespace Syvaza.Business.Mappers
{
    public static class AnalizOlcumMapper
    {
        /// <summary>
        /// The belgeParametreleri list is assigned by reference, not copied, so later changes to it
        /// show through the DTO. A null argument leaves AnalizOlcumBelgeParametreleri at whatever
        /// the DTO itself starts with.
        /// </summary>
        public static AnalizOlcumDto Map(AnalizOlcum item, List<AnalizOlcumBelgeParametresiDto> belgeParametreleri)
        {
            AnalizOlcumDto newItem = new AnalizOlcumDto()
            {
                Id = item.Id,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                Revize = item.Revize,
                AnalizTarihi = item.AnalizTarihi,

                Enlem = item.Enlem,
                Boylam = item.Boylam,
                Numara = item.Numara,
                LaboratuvarRaporNumarasi = item.LaboratuvarRaporNumarasi,
                AnalizAmaciId = item.AnalizAmaciId,
                RaporSonucuId = item.RaporSonucuId,
                AnalizStatusuId = item.AnalizStatusuId,
                OlcumYapilacakTesisId = item.OlcumYapilacakTesisId,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,

                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,

                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,

                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
            };

            if (belgeParametreleri != null)
            {
                newItem.AnalizOlcumBelgeParametreleri = belgeParametreleri;
            }

            return newItem;
        }
        /// <summary>
        /// Same field set as Map, but without the document parameter list, for callers that need
        /// only the header fields.
        /// </summary>
        public static AnalizOlcumDto MapEntity(AnalizOlcum item)
        {
            AnalizOlcumDto newItem = new AnalizOlcumDto()
            {
                Id = item.Id,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                Revize = item.Revize,
                AnalizTarihi = item.AnalizTarihi,

                Enlem = item.Enlem,
                Boylam = item.Boylam,
                Numara = item.Numara,
                LaboratuvarRaporNumarasi = item.LaboratuvarRaporNumarasi,
                AnalizAmaciId = item.AnalizAmaciId,
                RaporSonucuId = item.RaporSonucuId,
                AnalizStatusuId = item.AnalizStatusuId,
                OlcumYapilacakTesisId = item.OlcumYapilacakTesisId,
                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,

                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,

                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,

                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
            };

            return newItem;
        }

        /// <summary>
        /// Unlike the entity-to-DTO direction, this copies the AnalizAmaci, RaporSonucu and
        /// AnalizStatusu texts from the DTO instead of deriving them. It sets only the Uid and name
        /// for regulation, scope and lab, leaving their numeric Ids at defaults.
        /// </summary>
        public static AnalizOlcum Map(AnalizOlcumDto item)
        {
            AnalizOlcum newItem = new AnalizOlcum()
            {
                Id = item.Id,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                Revize = item.Revize,
                AnalizTarihi = item.AnalizTarihi,

                LaboratuvarRaporNumarasi = item.LaboratuvarRaporNumarasi,

                Enlem = item.Enlem,
                Boylam = item.Boylam,
                Numara = item.Numara,
                AnalizAmaciId = item.AnalizAmaciId,
                AnalizAmaci = item.AnalizAmaci,
                RaporSonucuId = item.RaporSonucuId,
                RaporSonucu = item.RaporSonucu,
                AnalizStatusuId = item.AnalizStatusuId,
                AnalizStatusu = item.AnalizStatusu,
                OlcumYapilacakTesisId = item.OlcumYapilacakTesisId,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,

                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,

                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,

                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
            };

            return newItem;
        }

        /// <summary>
        /// Updates the given entity in place, or creates one keyed by request.Uid. Request values
        /// are written first and lookups after. A passed kapsam or laboratuvar therefore replaces
        /// the KapsamUid and LaboratuvarUid just taken from the request and also fills the Id and
        /// name.
        /// </summary>
        public static AnalizOlcum MapRequest(AnalizOlcumRequest request, AnalizOlcum entity = null, Mevzuat mevzuat = null, Kapsam kapsam = null, Laboratuvar laboratuvar = null)
        {

            if (entity == null)
                entity = new AnalizOlcum
                {
                    Uid = request.Uid,

                };

            entity.Aktif = request.Aktif;

            entity.Revize = request.Revize;
            entity.Aciklama = request.Aciklama;
            entity.AnalizTarihi = request.AnalizTarihi;
            entity.Enlem = request.Enlem;
            entity.Boylam = request.Boylam;
            entity.Numara = request.Numara;
            entity.LaboratuvarRaporNumarasi = request.LaboratuvarRaporNumarasi;
            // Only the Uid comes from the request here; the matching Id and name change only when
            // the record is passed in. MevzuatUid is not read from the request at all.
            entity.KapsamUid = request.KapsamUid;
            entity.LaboratuvarUid = request.LaboratuvarUid;
            entity.OlcumYapilacakTesisId = request.OlcumYapilacakTesisId;
            entity.OlcumYapilacakTesis = request.OlcumYapilacakTesis;
            entity.OlcumYapilacakTesisAdresi = request.OlcumYapilacakTesisAdresi;
            entity.AnalizAmaciId = request.AnalizAmaciId;
            // Each text is the DisplayName of the enumeration member whose value equals the id.
            // For example, the AnalizAmaci text always corresponds to request.AnalizAmaciId after
            // this call.
            entity.AnalizAmaci = Enumeration.FromValue<AnalizAmaci>(request.AnalizAmaciId).DisplayName;
            entity.RaporSonucuId = request.RaporSonucuId;
            entity.RaporSonucu = Enumeration.FromValue<RaporSonucu>(request.RaporSonucuId).DisplayName;
            entity.AnalizStatusuId = request.AnalizStatusuId;
            entity.AnalizStatusu = Enumeration.FromValue<AnalizStatusu>(request.AnalizStatusuId).DisplayName;

            // The regulation fields change only here. With mevzuat null, an existing entity keeps
            // its previous regulation, and a new one has none.
            if (mevzuat != null)
            {
                entity.MevzuatId = mevzuat.Id;
                entity.MevzuatUid = mevzuat.Uid;
                entity.Mevzuat = mevzuat.Ad;
            }

            if (kapsam != null)
            {
                entity.KapsamId = kapsam.Id;
                entity.KapsamUid = kapsam.Uid;
                entity.Kapsam = kapsam.Ad;
            }

            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            return entity;
        }

        /// <summary>
        /// The export carries display texts such as AnalizAmaci and RaporSonucu instead of their
        /// ids, plus the stored facility, scope and regulation names. Apart from Id, no keys or
        /// Uids are included.
        /// </summary>
        public static AnalizOlcumExportDto ExportMap(AnalizOlcum item)
        {
            AnalizOlcumExportDto newItem = new AnalizOlcumExportDto()
            {
                Id = item.Id,
                Revize = item.Revize,
                AnalizTarihi = item.AnalizTarihi,
                Numara = item.Numara,
                LaboratuvarRaporNumarasi = item.LaboratuvarRaporNumarasi,
                AnalizAmaci = item.AnalizAmaci,
                RaporSonucu = item.RaporSonucu,
                AnalizStatusu = item.AnalizStatusu,

                OlcumYapilacakTesis = item.OlcumYapilacakTesis,
                OlcumYapilacakTesisAdresi = item.OlcumYapilacakTesisAdresi,

                Kapsam = item.Kapsam,
                Mevzuat = item.Mevzuat,
            };

            return newItem;
        }
    }
}
