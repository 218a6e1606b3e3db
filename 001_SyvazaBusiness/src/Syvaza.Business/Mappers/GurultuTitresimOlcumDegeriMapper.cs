/*
 * Maps GurultuTitresimOlcumDegeri measurement rows between entity and DTO, and builds or updates
 * them from requests. MapRequest fills all four Deger values and takes the measurement place from
 * a GurultuTitresimOlcumBilgisi. MapRequestOlcumYeriParametresi creates a row for a place with
 * zeroed values and a new Uid. The two update methods change only the values. The class is not
 * static, but every method is, so no instance state is shared.
 */
using System;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class GurultuTitresimOlcumDegeriMapper
    {
        /// <summary>
        /// The DTO and entity mappings mirror each other field for field. The numeric ids, the
        /// OlcumYeri text and the MKPM and Metot names are not carried in either direction.
        /// </summary>
        public static GurultuTitresimOlcumDegeriDto Map(GurultuTitresimOlcumDegeri item)
        {
            var dto = new GurultuTitresimOlcumDegeriDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                GurultuTitresimUid = item.GurultuTitresimUid,
                OlcumYeriUid = item.OlcumYeriUid,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MKPMUid = item.MKPMUid,
                MetotUid = item.MetotUid,
                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,
                Periyod = item.Periyod,
                Deger1 = item.Deger1,
                Deger2 = item.Deger2,
                Deger3 = item.Deger3,
                Deger4 = item.Deger4,
                MetotAciklama = item.MetotAciklama
            };

            return dto;
        }

        public static GurultuTitresimOlcumDegeri Map(GurultuTitresimOlcumDegeriDto item)
        {
            var entity = new GurultuTitresimOlcumDegeri
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                GurultuTitresimUid = item.GurultuTitresimUid,
                OlcumYeriUid = item.OlcumYeriUid,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MKPMUid = item.MKPMUid,
                MetotUid = item.MetotUid,
                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,
                Periyod = item.Periyod,
                Deger1 = item.Deger1,
                Deger2 = item.Deger2,
                Deger3 = item.Deger3,
                Deger4 = item.Deger4,
                MetotAciklama = item.MetotAciklama
            };
            return entity;
        }

        /// <summary>
        /// Creates a row with request.Uid when entity is null; otherwise edits the given one. The
        /// measurement place comes from the GurultuTitresimOlcumBilgisi's Kaynak fields, and the
        /// MKPM data only when mkpm is given. With either argument null, the matching fields stay
        /// as they were.
        /// </summary>
        public static GurultuTitresimOlcumDegeri MapRequest(GurultuTitresimOlcumDegeriRequest request, GurultuTitresimOlcumDegeri entity = null, GurultuTitresimOlcumBilgisi gurultuTitresimOlcumBilgisi = null, MKPM mkpm = null)
        {
            if (entity == null)
            {
                entity = new GurultuTitresimOlcumDegeri { Uid = request.Uid };
            }
            entity.Olusturan = request.Guncelleyen;
            entity.GurultuTitresimUid = request.GurultuTitresimUid;
            entity.Deger1 = request.Deger1;
            entity.Deger2 = request.Deger2;
            entity.Deger3 = request.Deger3;
            entity.Deger4 = request.Deger4;
            if (gurultuTitresimOlcumBilgisi != null)
            {
                entity.OlcumYeriId = gurultuTitresimOlcumBilgisi.KaynakId;
                entity.OlcumYeriUid = gurultuTitresimOlcumBilgisi.KaynakUid;
                entity.OlcumYeri = gurultuTitresimOlcumBilgisi.Kaynak;
            }

            if (mkpm != null)
            {
                entity.MKPMId = mkpm.Id;
                entity.MKPMUid = mkpm.Uid;
                entity.MKPM = mkpm.Ad;
                entity.MevzuatId = mkpm.MevzuatId;
                entity.MevzuatUid = mkpm.MevzuatUid;
                entity.Mevzuat = mkpm.Mevzuat;
                entity.KapsamId = mkpm.KapsamId;
                entity.KapsamUid = mkpm.KapsamUid;
                entity.Kapsam = mkpm.Kapsam;
                entity.ParametreId = mkpm.ParametreId;
                entity.ParametreUid = mkpm.ParametreUid;
                entity.Parametre = mkpm.Parametre;
                entity.MetotId = mkpm.MetotId;
                entity.MetotUid = mkpm.MetotUid;
                entity.Metot = mkpm.Metot;
                entity.MetotAciklama = mkpm.MetotAciklama;
            }
            return entity;
        }

        /// <summary>
        /// The request's Uid is not used: a new row gets a fresh no-dash Guid, so each call without
        /// an entity makes a distinct row.
        /// </summary>
        public static GurultuTitresimOlcumDegeri MapRequestOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request, GurultuTitresimOlcumDegeri entity = null, GurultuTitresimKaynakBilgisi imisyonOlcumyeri = null, MKPM mkpm = null)
        {
            if (entity == null)
            {
                entity = new GurultuTitresimOlcumDegeri { Uid = StringHelper.ToNoDashString(Guid.NewGuid()) };
            }
            entity.Olusturan = request.Guncelleyen;
            entity.GurultuTitresimUid = request.GurultuTitresimUid;
            entity.OlcumYeriUid = request.OlcumYeriUid;
            // All four values are set to the string "0", replacing any values an existing entity
            // already held.
            entity.Deger1 = "0";
            entity.Deger2 = "0";
            entity.Deger3 = "0";
            entity.Deger4 = "0";
            // The place from imisyonOlcumyeri overrides the OlcumYeriUid just taken from the
            // request, and its Aciklama becomes the OlcumYeri text.
            if (imisyonOlcumyeri != null)
            {
                entity.OlcumYeriId = imisyonOlcumyeri.Id;
                entity.OlcumYeriUid = imisyonOlcumyeri.Uid;
                entity.OlcumYeri = imisyonOlcumyeri.Aciklama;
            }
            if (mkpm != null)
            {
                entity.MKPMId = mkpm.Id;
                entity.MKPMUid = mkpm.Uid;
                entity.MevzuatId = mkpm.MevzuatId;
                entity.MevzuatUid = mkpm.MevzuatUid;
                entity.Mevzuat = mkpm.Mevzuat;
                entity.KapsamId = mkpm.KapsamId;
                entity.KapsamUid = mkpm.KapsamUid;
                entity.Kapsam = mkpm.Kapsam;
                entity.ParametreId = mkpm.ParametreId;
                entity.ParametreUid = mkpm.ParametreUid;
                entity.Parametre = mkpm.Parametre;
                entity.MetotId = mkpm.MetotId;
                entity.MetotUid = mkpm.MetotUid;
                entity.Metot = mkpm.Metot;
                entity.MetotAciklama = mkpm.MetotAciklama;
            }
            return entity;
        }
        /// <summary>
        /// Only the four measured values change. The links, the MKPM data and the Uid of an
        /// existing entity are left as they are.
        /// </summary>
        public static GurultuTitresimOlcumDegeri MapUpdateRequest(GurultuTitresimOlcumDegeriRequest request, GurultuTitresimOlcumDegeri entity = null)
        {
            if (entity == null)
            {
                entity = new GurultuTitresimOlcumDegeri { Uid = request.Uid };
            }

            entity.Deger1 = request.Deger1;
            entity.Deger2 = request.Deger2;
            entity.Deger3 = request.Deger3;
            entity.Deger4 = request.Deger4;
            return entity;
        }

        /// <summary>
        /// Changes Deger1 and Deger2 only. For example, an entity with Deger3 "5" keeps "5" even if
        /// the request carries a different Deger3.
        /// </summary>
        public static GurultuTitresimOlcumDegeri MapUpdateRequestTitresim(GurultuTitresimOlcumDegeriRequest request, GurultuTitresimOlcumDegeri entity = null)
        {
            if (entity == null)
            {
                entity = new GurultuTitresimOlcumDegeri { Uid = request.Uid };
            }

            entity.Deger1 = request.Deger1;
            entity.Deger2 = request.Deger2;
            return entity;
        }
    }
}
