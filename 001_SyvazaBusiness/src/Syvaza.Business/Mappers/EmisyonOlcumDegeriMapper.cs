/*
 * Converts emission measurement value records between the stored entity, its DTO and incoming
 * request models, using static methods that share no state. The two Map overloads copy fields one
 * by one in each direction. The request mappers fill an entity, new or passed in, from a request.
 * When given, they also copy source fields from a measurement or source info record, and
 * regulation, scope, parameter and method fields from an MKPM or Parametre record. Unit and
 * value-type names are stored beside their ids by taking the DisplayName of the enumeration value
 * for that id.
 */
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using System;
using Syvaza.Contract.Enumerations;

namespace Syvaza.Business.Mappers
{
    public class EmisyonOlcumDegeriMapper
    {
        /// <summary>
        /// Builds a new DTO from the entity by plain field copy. The Birim and DegerTuru name
        /// fields are not copied in this direction, so the DTO carries only BirimId and DegerTuruId
        /// for them.
        /// </summary>
        public static EmisyonOlcumDegeriDto Map(EmisyonOlcumDegeri item)
        {
            EmisyonOlcumDegeriDto newItem = new EmisyonOlcumDegeriDto();

            newItem.Uid = item.Uid;
            newItem.Guncelleyen = item.Guncelleyen;
            newItem.Aktif = item.Aktif;
            newItem.Aciklama = item.Aciklama;
            newItem.EmisyonUid = item.EmisyonUid;
            newItem.ParametreUid = item.ParametreUid;
            newItem.Parametre = item.Parametre;
            newItem.BirimId = item.BirimId;
            newItem.KaynakUid = item.KaynakUid;
            newItem.Kaynak = item.Kaynak;
            newItem.MevzuatUid = item.MevzuatUid;
            newItem.Mevzuat = item.Mevzuat;
            newItem.KapsamUid = item.KapsamUid;
            newItem.Kapsam = item.Kapsam;
            newItem.MetotUid = item.MetotUid;
            newItem.Metot = item.Metot;
            newItem.KaynakOlcumUid = item.KaynakOlcumUid;
            newItem.DegerTuruId = item.DegerTuruId;
            newItem.Deger1 = item.Deger1;
            newItem.Deger2 = item.Deger2;
            newItem.Deger3 = item.Deger3;
            newItem.OrtalamaDeger = item.OrtalamaDeger;
            newItem.MKPMUid = item.MKPMUid;
            newItem.MetotAciklama = item.MetotAciklama;


            return newItem;
        }

        /// <summary>
        /// Builds a new entity from a DTO by plain field copy, including the Birim and DegerTuru
        /// names. Numeric Id fields such as KaynakId or MKPMId are not set, so they keep the
        /// entity's defaults.
        /// </summary>
        public static EmisyonOlcumDegeri Map(EmisyonOlcumDegeriDto item)
        {
            EmisyonOlcumDegeri newItem = new EmisyonOlcumDegeri();

            newItem.Uid = item.Uid;
            newItem.Guncelleyen = item.Guncelleyen;
            newItem.Aktif = item.Aktif;
            newItem.Aciklama = item.Aciklama;
            newItem.EmisyonUid = item.EmisyonUid;
            newItem.ParametreUid = item.ParametreUid;
            newItem.Parametre = item.Parametre;
            newItem.BirimId = item.BirimId;
            newItem.Birim = item.Birim;
            newItem.KaynakUid = item.KaynakUid;
            newItem.Kaynak = item.Kaynak;
            newItem.MevzuatUid = item.MevzuatUid;
            newItem.Mevzuat = item.Mevzuat;
            newItem.KapsamUid = item.KapsamUid;
            newItem.Kapsam = item.Kapsam;
            newItem.MetotUid = item.MetotUid;
            newItem.Metot = item.Metot;
            newItem.KaynakOlcumUid = item.KaynakOlcumUid;
            newItem.DegerTuruId = item.DegerTuruId;
            newItem.DegerTuru = item.DegerTuru;
            newItem.Deger1 = item.Deger1;
            newItem.Deger2 = item.Deger2;
            newItem.Deger3 = item.Deger3;
            newItem.OrtalamaDeger = item.OrtalamaDeger;
            newItem.MKPMUid = item.MKPMUid;
            newItem.MetotAciklama = item.MetotAciklama;


            return newItem;
        }

        /// <summary>
        /// Fills a measurement value from a request. A passed entity is changed in place and
        /// returned, keeping its Uid. The source info and MKPM records overwrite their fields only
        /// when not null, so a caller that omits them leaves those fields as they were.
        /// </summary>
        public static EmisyonOlcumDegeri MapRequest(EmisyonOlcumDegeriRequest request, EmisyonOlcumDegeri entity = null, EmisyonOlcumBilgisi emisyonOlcumBilgisi = null, Syvaza.Data.Entity.MKPM mkpm = null)
        {
            if (entity == null)
                entity = new EmisyonOlcumDegeri() { Uid = request.Uid };
            // The request's Guncelleyen is stored as Olusturan; the entity's Guncelleyen is not
            // written here.
            entity.Olusturan = request.Guncelleyen;
            entity.EmisyonUid = request.EmisyonUid;
            entity.Deger1 = request.Deger1;
            entity.Deger2 = request.Deger2;
            entity.Deger3 = request.Deger3;
            entity.OrtalamaDeger = request.OrtalamaDeger;
            entity.KaynakOlcumUid = request.KaynakOlcumUid;
            
            entity.BirimId = request.BirimId;
            // The name is looked up only for a positive id. A BirimId of 0 stores an empty Birim
            // with no lookup, while a BirimId of 2 stores the DisplayName of the LimitBirimi value
            // 2.
            entity.Birim = request.BirimId > 0 ? ((LimitBirimi)Syvaza.Core.Enumerations.Enumeration.FromValue<LimitBirimi>(request.BirimId)).DisplayName : string.Empty;

            if (emisyonOlcumBilgisi != null)
            {
                entity.KaynakId = emisyonOlcumBilgisi.KaynakId;
                entity.KaynakUid = emisyonOlcumBilgisi.KaynakUid;
                entity.Kaynak = emisyonOlcumBilgisi.Kaynak;
            }

            // Takes the id, Uid and name of the regulation, scope, parameter and method from the
            // MKPM record, plus the MKPM's own Id, Uid and Ad, so all of them match that one
            // record.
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
        /// Creates a value row for a source parameter. Unlike MapRequest, it takes the value type
        /// from the request, starts all three values at "0" and does not set BirimId, Birim or
        /// OrtalamaDeger. The source and MKPM blocks work as in MapRequest.
        /// </summary>
        public static EmisyonOlcumDegeri MapRequestKaynakParametresi(EmisyonKaynakParametresiRequest request, EmisyonOlcumDegeri entity = null, EmisyonKaynakBilgisi emisyonOlcumBilgisi = null, Syvaza.Data.Entity.MKPM mkpm=null)
        {
            if (entity == null)
                entity = new EmisyonOlcumDegeri() { Uid = StringHelper.ToNoDashString(Guid.NewGuid()) };
            entity.Olusturan = request.Guncelleyen;
            entity.EmisyonUid = request.EmisyonUid;
            entity.KaynakOlcumUid = request.KaynakOlcumUid;
            entity.DegerTuruId = request.DegerTuruId;
            // Stores, next to the id, the DisplayName of the DegerTuru value whose id is the
            // request's DegerTuruId.
            entity.DegerTuru =((DegerTuru)(DegerTuru.FromValue<DegerTuru>(request.DegerTuruId))).DisplayName;
            // The three values start as the string "0", so the row exists with zeros until values
            // are written, for example by MapUpdateRequest.
            entity.Deger1 = "0";
            entity.Deger2 = "0";
            entity.Deger3 = "0";

            if (emisyonOlcumBilgisi != null)
            {
                entity.KaynakId = emisyonOlcumBilgisi.KaynakId;
                entity.KaynakUid = emisyonOlcumBilgisi.KaynakUid;
                entity.Kaynak = emisyonOlcumBilgisi.Kaynak;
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
        /// Creates a fixed-value row for a source. The value type id is forced to SabitDeger,
        /// values start at "0", and parameter data comes from a Parametre record instead of an
        /// MKPM.
        /// </summary>
        public static EmisyonOlcumDegeri MapRequestSabitDegerler(EmisyonKaynakParametresiRequest request, EmisyonOlcumDegeri entity = null, EmisyonKaynakBilgisi emisyonOlcumBilgisi = null, Parametre parametre = null)
        {
            if (entity == null)
                entity = new EmisyonOlcumDegeri() { Uid = StringHelper.ToNoDashString(Guid.NewGuid()) };
            entity.EmisyonUid = request.EmisyonUid;
            entity.KaynakOlcumUid = request.KaynakOlcumUid;
            entity.Olusturan = request.Guncelleyen;
            /// SABİT değerler için Brim mutlak sabittir.
            entity.BirimId = 0;
            entity.DegerTuruId = DegerTuru.SabitDeger.Value;
            entity.DegerTuru = ((DegerTuru)(DegerTuru.FromValue<DegerTuru>(request.DegerTuruId))).DisplayName;
            entity.Deger1 = "0";
            entity.Deger2 = "0";
            entity.Deger3 = "0";

            if (emisyonOlcumBilgisi != null)
            {
                entity.KaynakId = emisyonOlcumBilgisi.KaynakId;
                entity.KaynakUid = emisyonOlcumBilgisi.KaynakUid;
                entity.Kaynak = emisyonOlcumBilgisi.Kaynak;
            }

            // Only the parameter's Id, Uid and Ad are taken. The regulation, scope, method and
            // MKPM ids are set to 0, while their Uid and name fields are not written here.
            if (parametre != null)
            {
                entity.ParametreId = parametre.Id;
                entity.ParametreUid = parametre.Uid;
                entity.Parametre = parametre.Ad;
                entity.MevzuatId = 0;
                entity.KapsamId = 0;
                entity.MetotId = 0;
                entity.MKPMId = 0;
            }
           
            return entity;


        }

        /// <summary>
        /// Applies an edit of the three values, the average and the unit. Source, parameter, MKPM
        /// and audit fields are left as they were. With no entity passed, it returns a new one
        /// holding only the request's Uid and these fields.
        /// </summary>
        public static EmisyonOlcumDegeri MapUpdateRequest(EmisyonOlcumDegeriRequest request, EmisyonOlcumDegeri entity = null)
        {
            if (entity == null)
                entity = new EmisyonOlcumDegeri() { Uid = request.Uid };


            entity.Deger1 = request.Deger1;
            entity.Deger2 = request.Deger2;
            entity.Deger3 = request.Deger3;
            entity.OrtalamaDeger = request.OrtalamaDeger;
            entity.BirimId = request.BirimId;
            // Unlike MapRequest, there is no positive-id check here, so the lookup runs for
            // whatever BirimId the request holds.
            entity.Birim = ((LimitBirimi)Syvaza.Core.Enumerations.Enumeration.FromValue<LimitBirimi>(request.BirimId)).DisplayName;

            return entity;
        }


        }
}
