/*
 * Maps ambient measurement values between entity, DTO and several request shapes; the class is not
 * static but every member is. MapRequest writes full measured values with unit text and optional
 * measurement-point and MKPM links. MapRequestOlcumYeriParametresi seeds a row for a measurement
 * point with zeroed readings and the MKPM's own Id and Uid. MapUpdateRequest changes only the
 * readings and unit, leaving every link as it was.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public class ImisyonOlcumDegeriMapper
    {
        /// <summary>
        /// The DTO receives BirimId but not the Birim text, while the reverse overload does copy
        /// Birim.
        /// </summary>
        public static ImisyonOlcumDegeriDto Map(ImisyonOlcumDegeri item)
        {
            var dest = new ImisyonOlcumDegeriDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                ImisyonUid = item.ImisyonUid,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                BirimId = item.BirimId,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                OlcumYeriUid = item.OlcumYeriUid,
                Deger1 = item.Deger1,
                Deger2 = item.Deger2,
                Deger3 = item.Deger3,
                OrtalamaDeger = item.OrtalamaDeger,
                MKPMUid = item.MKPMUid,
                MetotAciklama = item.MetotAciklama
            };
            return dest;
        }

        public static ImisyonOlcumDegeri Map(ImisyonOlcumDegeriDto item)
        {
            var dest = new ImisyonOlcumDegeri
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                ImisyonUid = item.ImisyonUid,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                BirimId = item.BirimId,
                Birim = item.Birim,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                OlcumYeriUid = item.OlcumYeriUid,
                Deger1 = item.Deger1,
                Deger2 = item.Deger2,
                Deger3 = item.Deger3,
                OrtalamaDeger = item.OrtalamaDeger,
                MKPMUid = item.MKPMUid,
                MetotAciklama = item.MetotAciklama
            };
            return dest;
        }

        public static ImisyonOlcumDegeri MapRequest(ImisyonOlcumDegeriRequest request, ImisyonOlcumDegeri entity = null,
                                                    ImisyonOlcumYeri imisyonOlcumyeri = null, MKPM mkpm = null)
        {
            entity = entity ?? new ImisyonOlcumDegeri
            {
                Uid = request.Uid
            };
            // Olusturan is filled from Guncelleyen even when an existing entity is being updated.
            entity.Olusturan = request.Guncelleyen;
            entity.ImisyonUid = request.ImisyonUid;
            entity.Deger1 = request.Deger1;
            entity.Deger2 = request.Deger2;
            entity.Deger3 = request.Deger3;
            entity.OrtalamaDeger = request.OrtalamaDeger;
            entity.BirimId = request.BirimId;
            // Unlike MapUpdateRequest, this lookup runs without checking BirimId first, so the
            // stored text is whatever LimitBirimi entry matches the id.
            entity.Birim = Enumeration.FromValue<LimitBirimi>(request.BirimId).DisplayName;
            if (imisyonOlcumyeri != null)
            {
                entity.OlcumYeriId = imisyonOlcumyeri.Id;
                entity.OlcumYeriUid = imisyonOlcumyeri.Uid;
                // The label joins number and description, so number "3" with description "Giris"
                // gives "3 - Giris".
                entity.OlcumYeri = imisyonOlcumyeri.OlcumYeriNumarasi + " - " + imisyonOlcumyeri.Aciklama;
            }

            // This path copies the legislation, scope, parameter and method links but not MKPMId
            // or MKPMUid, which only MapRequestOlcumYeriParametresi sets.
            if(mkpm != null)
            {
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
                entity.MetotAciklama= mkpm.MetotAciklama;
            }
            return entity;
        }

        /// <summary>
        /// Creates or resets a row for one parameter at a measurement point. New rows get a
        /// generated Uid, and OrtalamaDeger and Birim are left untouched.
        /// </summary>
        public static ImisyonOlcumDegeri MapRequestOlcumYeriParametresi(ImisyonOlcumYeriParametresiRequest request, ImisyonOlcumDegeri entity = null,
                                                    ImisyonOlcumYeri imisyonOlcumyeri = null, MKPM mkpm = null)
        {
            entity = entity ?? new ImisyonOlcumDegeri
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
            };
            entity.Olusturan = request.Guncelleyen;
            entity.ImisyonUid = request.ImisyonUid;
            entity.OlcumYeriUid = request.OlcumYeriUid;
            // Readings are stored as strings, and these zeros overwrite any values already on a
            // passed entity.
            entity.Deger1 = "0";
            entity.Deger2 = "0";
            entity.Deger3 = "0";
            // A supplied measurement point overrides the OlcumYeriUid copied from the request. The
            // label here is only its Aciklama, without the number prefix used in MapRequest.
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
        /// Only readings, average and unit are changed, so links to measurement point, MKPM and the
        /// rest are preserved on an existing entity.
        /// </summary>
        public static ImisyonOlcumDegeri MapUpdateRequest(ImisyonOlcumDegeriRequest request, ImisyonOlcumDegeri entity = null)
        {
            entity = entity ?? new ImisyonOlcumDegeri
            {
                Uid = request.Uid
            };
            entity.Deger1 = request.Deger1;
            entity.Deger2 = request.Deger2;
            entity.Deger3 = request.Deger3;
            entity.OrtalamaDeger = request.OrtalamaDeger;
            entity.BirimId = request.BirimId;
            // Ids of zero or below skip the enumeration lookup: BirimId 0 stores an empty string,
            // while 3 stores the DisplayName of the LimitBirimi entry with value 3.
            entity.Birim = request.BirimId > 0 ?  Enumeration.FromValue<LimitBirimi>(request.BirimId).DisplayName : string.Empty;
            return entity;
        }
    }
}
