/*
 * Maps GurultuOlcumYeriParametresi records between entity, DTO and request. The Map overloads copy
 * fields one by one. MapRequest fills a new or given entity from the request, then copies the
 * Mevzuat, Kapsam, Parametre and Metot references, plus MetotAciklama, from an MKPM record. Each
 * of those references is stored as an Id, a Uid and a name taken together from that one MKPM
 * record.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class GurultuOlcumYeriParametresiMapper
    {
        // Entity -> Dto
        public static GurultuOlcumYeriParametresiDto Map(GurultuOlcumYeriParametresi item)
        {
            // Only Uid and name fields of the referenced records are copied; the numeric Id
            // columns set by MapRequest are not part of this mapping.
            var dto = new GurultuOlcumYeriParametresiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                GurultuTitresimUid = item.GurultuTitresimUid,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                OlcumYeriUid = item.OlcumYeriUid,
                MKPMUid = item.MKPMUid,
                MetotAciklama = item.MetotAciklama,
            };

            return dto;
        }

        // Dto -> Entity
        public static GurultuOlcumYeriParametresi Map(GurultuOlcumYeriParametresiDto item)
        {
            // Numeric Id columns stay at their defaults here, so an entity built this way refers
            // to MKPM, Mevzuat, Kapsam, Parametre and Metot only by Uid and name.
            var entity = new GurultuOlcumYeriParametresi
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                GurultuTitresimUid = item.GurultuTitresimUid,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                OlcumYeriUid = item.OlcumYeriUid,
                MKPMUid = item.MKPMUid,
                MetotAciklama = item.MetotAciklama,
            };

            return entity;
        }


        // Request -> Entity
        public static GurultuOlcumYeriParametresi MapRequest(GurultuOlcumYeriParametresiRequest request, GurultuOlcumYeriParametresi entity = null, GurultuTitresimKaynakBilgisi olcumYeriBilgisi = null, MKPM mkpm = null)
        {
            // A new entity gets a Uid generated from a new GUID rather than one taken from request
            // data; a passed-in entity keeps its Uid.
            if (entity == null)
            {
                entity = new GurultuOlcumYeriParametresi
                {
                    Uid = StringHelper.ToNoDashString(System.Guid.NewGuid())
                };
            }

            // These three fields are overwritten on every call, including updates of a passed-in
            // entity; Olusturan receives the request's Guncelleyen value.
            entity.GurultuTitresimUid = request.GurultuTitresimUid;
            entity.OlcumYeriUid = request.OlcumYeriUid;
            entity.Olusturan = request.Guncelleyen;

            // When mkpm is null, all MKPM-derived fields keep their current values, which for a
            // new entity means defaults. When it is given, each reference is copied as a matched
            // Id, Uid and name from the same record.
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
