/*
 * Maps emission source parameter records between entity, DTO and request forms. The Map pair
 * copies descriptive fields both ways. MapRequest builds an entity from the request plus optional
 * lookup objects: the measurement duration comes from the parameter, and the regulation, scope,
 * parameter and method references come from the MKPM record.
 */
using System;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Core.Helpers;

namespace Syvaza.Business.Mappers
{
    public class EmisyonKaynakParametresiMapper
    {
        public static EmisyonKaynakParametresiDto Map(EmisyonKaynakParametresi item)
        {
            return new EmisyonKaynakParametresiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                OlcumSuresi =item.OlcumSuresi,
                MKPMUid = item.MKPMUid,
                MetotAciklama = item.MetotAciklama,
            };
        }

        /// <summary>
        /// Copies the fields of the entity-to-DTO overload in reverse, except that MKPMUid is not
        /// among the values set here.
        /// </summary>
        public static EmisyonKaynakParametresi Map(EmisyonKaynakParametresiDto item)
        {
            return new EmisyonKaynakParametresi
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item. Aktif,
                Aciklama = item.Aciklama,
                EmisyonUid = item.EmisyonUid,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                OlcumSuresi = item.OlcumSuresi,
                MetotAciklama = item.MetotAciklama
            };
        }

        public static EmisyonKaynakParametresi MapRequest(EmisyonKaynakParametresiRequest request, EmisyonKaynakParametresi entity = null, EmisyonKaynakBilgisi kaynakBilgisi = null, MKPM mkpm = null, Parametre parametre = null)
        {
            // A new entity gets its identifier from a fresh GUID passed through
            // StringHelper.ToNoDashString; an entity passed in keeps its Uid.
            if (entity == null) entity = new EmisyonKaynakParametresi() { Uid = StringHelper.ToNoDashString(Guid.NewGuid()) };

            entity.EmisyonUid = request.EmisyonUid;
            entity.KaynakOlcumUid = request.KaynakOlcumUid;
            entity.Olusturan = request.Guncelleyen;
            // When parametre is null the null-conditional yields null and ?? turns it into 0, so
            // OlcumSuresi becomes 0; a parametre with OlcumSuresi 45 gives 45. This line always
            // overwrites any earlier value on an existing entity.
            entity.OlcumSuresi = parametre?.OlcumSuresi ?? 0;


            // When mkpm is null, the Id, Uid and name fields for regulation, scope, parameter and
            // method are left untouched: an existing entity keeps its stored references and a new
            // one leaves them unset. ParametreUid comes from mkpm, not from the parametre
            // argument.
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
    }
}
