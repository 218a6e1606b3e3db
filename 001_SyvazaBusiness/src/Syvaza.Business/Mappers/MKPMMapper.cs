/*
 * Converts MKPM records, which link a Mevzuat, Kapsam, Parametre and Metot, into DTOs for reading,
 * collaboration views and export, and builds or updates MKPM entities from requests. The read
 * mappers copy both the Uid and the display name of each linked record, so callers get the names
 * without further lookups. The write mappers take Mevzuat, Kapsam, Parametre or Metot entities the
 * caller has already loaded and copy their Id, Uid and Ad into the MKPM. A null one leaves its
 * fields untouched. Every method returns a fresh object and leaves its input unchanged, except
 * MapRequest, which fills in the entity it is handed.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class MKPMMapper
    {
        /// <summary>
        /// Copies the audit fields, each linked name with its Uid, and OnIslemli; the numeric Id
        /// columns of the links are not carried into the DTO.
        /// </summary>
        public static MKPMDto Map(MKPM item)
        {
            var k = new MKPMDto
            {
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,
                Parametre = item.Parametre,
                ParametreUid = item.ParametreUid,
                Metot = item.Metot,
                MetotUid = item.MetotUid,
                MetotAciklama = item.MetotAciklama,
                OnIslemli = item.OnIslemli,
                Uid = item.Uid
            };

            return k;
        }

        /// <summary>
        /// Has the same shape as Map but targets the collaboration DTO, so Mevzuat, MevzuatUid and
        /// OnIslemli are left out.
        /// </summary>
        public static LaboratuvarIsbirligiParametresiDto MapIsbirligi(MKPM item)
        {
            var k = new LaboratuvarIsbirligiParametresiDto
            {
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,
                Parametre = item.Parametre,
                ParametreUid = item.ParametreUid,
                Metot = item.Metot,
                MetotUid = item.MetotUid,
                MetotAciklama = item.MetotAciklama,
                Uid = item.Uid
            };

            return k;
        }

        /// <summary>
        /// Fills an MKPMDto from a BasvuruBelgeParametresi; Mevzuat and MevzuatUid are not read, so
        /// they stay at the DTO's defaults.
        /// </summary>
        public static MKPMDto Map(BasvuruBelgeParametresi item)
        {
            var k = new MKPMDto
            {
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,
                Parametre = item.Parametre,
                ParametreUid = item.ParametreUid,
                Metot = item.Metot,
                MetotUid = item.MetotUid,
                MetotAciklama = item.MetotAciklama,
                OnIslemli = item.OnIslemli,
                Uid = item.Uid
            };

            return k;
        }

        /// <summary>
        /// Only Uids and names come back from the DTO; MevzuatId, KapsamId, ParametreId and MetotId
        /// keep their defaults on the new entity.
        /// </summary>
        public static MKPM Map(MKPMDto item)
        {
            var k = new MKPM
            {
                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,
                Parametre = item.Parametre,
                ParametreUid = item.ParametreUid,
                Metot = item.Metot,
                MetotUid = item.MetotUid,
                MetotAciklama = item.MetotAciklama,
                OnIslemli = item.OnIslemli,
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Uid = item.Uid
            };

            return k;
        }

        /// <summary>
        /// Of the request, only Uid is read, and only when no entity is passed; a passed entity
        /// keeps its own Uid.
        /// </summary>
        public static MKPM MapRequest(MetotRequest request, MKPM entity = null, Metot metot = null)
        {
            if (entity == null)
            {
                entity = new MKPM
                {
                    Uid = request.Uid
                };
            }

            // Covers both a new entity whose request had no Uid and a passed entity with an empty
            // one; either gets a fresh Guid through StringHelper.ToNoDashString.
            if (string.IsNullOrEmpty(entity.Uid))
                entity.Uid = StringHelper.ToNoDashString(System.Guid.NewGuid());

            // With no Metot given, the method fields already on the entity stay as they were.
            if (metot != null)
            {
                entity.MetotId = metot.Id;
                entity.MetotUid = metot.Uid;
                entity.Metot = metot.Ad;
                entity.MetotAciklama = metot.Aciklama;
            }

            return entity;
        }

        /// <summary>
        /// Always issues a new Uid, so any Uid in the request plays no part; OnIslemli and Aktif
        /// are the only values taken from the request itself.
        /// </summary>
        public static MKPM MapRequestForAdd(MKPMRequest request, Mevzuat mevzuat = null,
                                                Kapsam kapsam = null, Parametre parametre = null,
                                                Metot metot = null)
        {
            var entity = new MKPM
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                OnIslemli = request.OnIslemli,
                Aktif = request.Aktif
            };

            // Each link is optional and set on its own. Id, Uid and Ad are copied as a group, so a
            // null argument leaves all three of that link at their defaults on the new entity.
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

            if (parametre != null)
            {
                entity.ParametreId = parametre.Id;
                entity.ParametreUid = parametre.Uid;
                entity.Parametre = parametre.Ad;
            }

            if (metot != null)
            {
                entity.MetotId = metot.Id;
                entity.MetotUid = metot.Uid;
                entity.Metot = metot.Ad;
                entity.MetotAciklama = metot.Aciklama;
            }

            return entity;
        }

        /// <summary>
        /// Export carries only the names and the two flags, with no Uids, Ids or audit fields.
        /// </summary>
        public static MkpmExportDto ExportMap(MKPM item)
        {
            var dto = new MkpmExportDto
            {
                Mevzuat = item.Mevzuat,
                Kapsam = item.Kapsam,
                Parametre = item.Parametre,
                Metot = item.Metot,
                MetotAciklama = item.MetotAciklama,
                OnIslemli = item.OnIslemli,
                Aktif = item.Aktif
            };

            return dto;
        }
    }
}
