/*
 * Translates laboratory records between the Laboratuvar entity, its DTO, its export DTO, an
 * application record (Basvuru) and incoming requests. The Map overloads build a fresh object on
 * each call. MapRequest, MapUpdateAdim1 and MapUpdateAdim2 instead write onto an entity the caller
 * passes in, or onto a new one if none is given, and return it. Callers can therefore load a
 * stored row and overwrite just the fields one form step owns. Type and status ids are paired with
 * text found through Enumeration.FromValue, so each id and its DisplayName are stored side by
 * side.
 */
using System;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class LaboratuvarMapper
    {
        /// <summary>
        /// Copies the entity into a new DTO; related names come along as the stored text fields
        /// (Il, Ilce, DosyaSorumlusu) next to their ids, so no lookups run here.
        /// </summary>
        public static LaboratuvarDto Map(Laboratuvar item)
        {
            var dto = new LaboratuvarDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                BasvuruNumarasi = item.BasvuruNumarasi,
                LaboratuvarTuruId = item.LaboratuvarTuruId,
                AkreditasyonNumarasi = item.AkreditasyonNumarasi,
                AkreditasyonBelgeStatusuId = item.AkreditasyonBelgeStatusuId,
                SonAkreditasyonIslemiId = item.SonAkreditasyonIslemiId,
                AkreditasyonBelgeLinki = item.AkreditasyonBelgeLinki,
                BelgeBaslangicTarihi = item.BelgeBaslangicTarihi,
                BelgeBitisTarihi = item.BelgeBitisTarihi,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                DosyaSorumlusu = item.DosyaSorumlusu,
                IlId = item.IlId,
                Il = item.Il,
                IlceId = item.IlceId,
                Ilce = item.Ilce,
                Adres = item.Adres,
                PostaKodu = item.PostaKodu,
                Telefon = item.Telefon,
                Faks = item.Faks,
                DahiliNumara = item.DahiliNumara,
                Eposta = item.Eposta,
                WebAdresi =item.WebAdresi,
                TesisId = item.TesisId,
            };
            return dto;
        }

        /// <summary>
        /// Builds a new entity from a DTO with identity, accreditation, date, coordinate,
        /// file-owner and TesisId fields; address and contact fields are not assigned, so they keep
        /// the new object's defaults.
        /// </summary>
        public static Laboratuvar Map(LaboratuvarDto item)
        {
            var entity = new Laboratuvar
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                BasvuruNumarasi = item.BasvuruNumarasi,
                LaboratuvarTuruId = item.LaboratuvarTuruId,
                AkreditasyonBelgeStatusuId = item.AkreditasyonBelgeStatusuId,
                AkreditasyonBelgeStatusu = item.AkreditasyonBelgeStatusu,
                SonAkreditasyonIslemiId = item.SonAkreditasyonIslemiId,
                AkreditasyonBelgeLinki = item.AkreditasyonBelgeLinki,
                AkreditasyonNumarasi = item.AkreditasyonNumarasi,
                BelgeBaslangicTarihi = item.BelgeBaslangicTarihi,
                BelgeBitisTarihi = item.BelgeBitisTarihi,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                DosyaSorumlusu = item.DosyaSorumlusu,
                TesisId = item.TesisId,
            };
            return entity;
        }

        /// <summary>
        /// Creates a laboratory entity from an application record; the lab's Uid and name come from
        /// the application's LaboratuvarUid and LaboratuvarAdi, and the file owner's name from
        /// DosyaSorumlusuAdi.
        /// </summary>
        public static Laboratuvar Map(Basvuru item)
        {
            var entity = new Laboratuvar()
            {
                Uid = item.LaboratuvarUid,
                Ad = item.LaboratuvarAdi,
                LaboratuvarTuru = ((LaboratuvarTuru) Enumeration.FromValue<LaboratuvarTuru>(item.LaboratuvarTuruId)).DisplayName,
                LaboratuvarTuruId = item.LaboratuvarTuruId,
                DosyaSorumlusu = item.DosyaSorumlusuAdi,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                AkreditasyonBelgeStatusu = item.AkreditasyonBelgeStatusu,
                AkreditasyonBelgeStatusuId = item.AkreditasyonBelgeStatusuId,
                AkreditasyonBelgeLinki = item.AkreditasyonBelgeLinki,
                AkreditasyonNumarasi = item.AkreditasyonNumarasi,
                IlId = item.IlId,
                Il = item.Il,
                IlceId = item.IlceId,
                Ilce = item.Ilce,
                Adres = item.Adres,
                PostaKodu = item.PostaKodu,
                Telefon = item.Telefon,
                Faks = item.Faks,
                DahiliNumara = item.DahiliNumara,
                Eposta = item.Eposta,
                WebAdresi = item.WebAdresi,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                BasvuruNumarasi  = item.BasvuruNumarasi,
                BelgeBaslangicTarihi = item.IslemBaslangicTarihi,
                BelgeBitisTarihi = DateTime.Now.AddYears(5),
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                TesisId = item.TesisId
            };

            return entity;
        }

        /// <summary>
        /// Extension method for export: it carries display text only (type, status, last
        /// accreditation action, province, district, file owner) and leaves out Uid and all ids.
        /// </summary>
        public static LaboratuvarExportDto ExportMap(this Laboratuvar item)
        {
            var dto = new LaboratuvarExportDto
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                LaboratuvarTuru = item.LaboratuvarTuru,
                AkreditasyonNumarasi = item.AkreditasyonNumarasi,
                AkreditasyonBelgeStatusu = item.AkreditasyonBelgeStatusu,
                SonAkreditasyonIslemi = item.SonAkreditasyonIslemi,
                AkreditasyonBelgeLinki = item.AkreditasyonBelgeLinki,
                BelgeBaslangicTarihi = item.BelgeBaslangicTarihi,
                BelgeBitisTarihi = item.BelgeBitisTarihi,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                DosyaSorumlusu = item.DosyaSorumlusu,
                Il = item.Il,
                Ilce = item.Ilce,
                Adres = item.Adres,
                PostaKodu = item.PostaKodu,
                Telefon = item.Telefon,
                Faks = item.Faks,
                DahiliNumara = item.DahiliNumara,
                Eposta = item.Eposta,
                WebAdresi = item.WebAdresi
            };
            return dto;
        }

        /// <summary>
        /// Applies a create-or-edit form to an entity. With no entity, a new one is made carrying
        /// request.Uid; an existing entity keeps its own Uid and has the listed fields overwritten.
        /// </summary>
        public static Laboratuvar MapRequest(LaboratuvarRequest request, Laboratuvar entity = null, Kullanici dosyaSorumlusu = null)
        {
            if (entity == null)
            {
                entity = new Laboratuvar
                {
                    Uid = request.Uid,
                };
            }

            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;
            entity.Aktif = request.Aktif;
            entity.AkreditasyonBelgeLinki = request.AkreditasyonBelgeLinki;
            entity.AkreditasyonBelgeStatusuId = request.AkreditasyonBelgeStatusuId;
            // Status text is looked up from AkreditasyonBelgeStatusuId on every call, unlike the
            // next field, whose lookup is guarded by its id.
            entity.AkreditasyonBelgeStatusu = ((AkreditasyonBelgeStatusu)Enumeration.FromValue<AkreditasyonBelgeStatusu>(request.AkreditasyonBelgeStatusuId)).DisplayName;
            entity.SonAkreditasyonIslemiId = request.SonAkreditasyonIslemiId;
            // An id of zero or below means no last accreditation action, so the lookup is skipped
            // and the text becomes empty. For example, id 0 gives "", while a positive id gives
            // the DisplayName that the lookup returns.
            entity.SonAkreditasyonIslemi = request.SonAkreditasyonIslemiId > 0 ? ((SonAkreditasyonIslemi)Enumeration.FromValue<SonAkreditasyonIslemi>(request.SonAkreditasyonIslemiId)).DisplayName : string.Empty;
            entity.AkreditasyonNumarasi = request.AkreditasyonNumarasi;
            entity.BelgeBaslangicTarihi = request.BelgeBaslangicTarihi;
            entity.BelgeBitisTarihi = request.BelgeBitisTarihi;
            entity.BasvuruNumarasi = request.BasvuruNumarasi;
            entity.LaboratuvarTuruId = request.LaboratuvarTuruId;
            entity.LaboratuvarTuru = ((LaboratuvarTuru)Enumeration.FromValue<LaboratuvarTuru>(request.LaboratuvarTuruId)).DisplayName;
            
            // When no user is passed, DosyaSorumlusuId, DosyaSorumlusuUid and the name keep
            // whatever the entity already had, so an edit can leave the file owner unchanged; a
            // passed user fills all three together.
            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusu = dosyaSorumlusu.Ad;
            }

            return entity;
        }

        /// <summary>
        /// First step of an edit: it sets identity, name, description and accreditation fields
        /// only, and unlike MapRequest it does not touch Aktif, the certificate dates or the
        /// laboratory type.
        /// </summary>
        public static Laboratuvar MapUpdateAdim1(LaboratuvarRequest request, Laboratuvar entity = null, Kullanici dosyaSorumlusu = null)
        {
            if (entity == null)
            {
                entity = new Laboratuvar();
            }

            // Uid is overwritten from the request here even on an existing entity, whereas
            // MapRequest sets it only on a new one.
            entity.Uid = request.Uid;
            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;

            entity.BasvuruNumarasi = request.BasvuruNumarasi;
            entity.AkreditasyonNumarasi = request.AkreditasyonNumarasi;
            entity.AkreditasyonBelgeStatusuId = request.AkreditasyonBelgeStatusuId;
            entity.AkreditasyonBelgeStatusu = ((AkreditasyonBelgeStatusu)Enumeration.FromValue<AkreditasyonBelgeStatusu>(request.AkreditasyonBelgeStatusuId)).DisplayName;
            entity.SonAkreditasyonIslemiId = request.SonAkreditasyonIslemiId;
            entity.SonAkreditasyonIslemi = request.SonAkreditasyonIslemiId > 0 ? ((SonAkreditasyonIslemi)Enumeration.FromValue<SonAkreditasyonIslemi>(request.SonAkreditasyonIslemiId)).DisplayName : string.Empty;
            entity.AkreditasyonBelgeLinki = request.AkreditasyonBelgeLinki;

            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusu = dosyaSorumlusu.Ad;
            }

            return entity;
        }

        /// <summary>
        /// Second step of an edit: it overwrites Uid, description and the phone, fax, extension,
        /// email and web fields and nothing else, so address and province fields stay as they were.
        /// </summary>
        public static Laboratuvar MapUpdateAdim2(LaboratuvarDetayAdim2Request request, Laboratuvar entity = null)
        {
            if (entity == null)
            {
                entity = new Laboratuvar();
            }

            entity.Uid = request.Uid;
            entity.Aciklama = request.Aciklama;
            entity.Telefon = request.Telefon;
            entity.Faks = request.Faks;
            entity.DahiliNumara = request.DahiliNumara;
            entity.Eposta = request.Eposta;
            entity.WebAdresi = request.WebAdresi;
            return entity;
        }
    }
}
