/*
 * Converts BildirimGrubu records between entity, DTO and request. The Map overloads are plain
 * field copies. MapRequest fills a new or existing entity, turning the BildirimKonusu id into its
 * display name and linking the group.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class BildirimGrubuMapper
    {
        // Entity -> Dto
        public static BildirimGrubuDto Map(BildirimGrubu item)
        {
            var dto = new BildirimGrubuDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Grup = item.Grup,
                GrupUid = item.GrupUid,
                BildirimKonusuId = item.BildirimKonusuId,
                BildirimKonusu = item.BildirimKonusu,
                Mail = item.Mail,
            };

            return dto;
        }

        // Dto -> Entity
        public static BildirimGrubu Map(BildirimGrubuDto item)
        {
            var entity = new BildirimGrubu
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Grup = item.Grup,
                GrupUid = item.GrupUid,
                BildirimKonusuId = item.BildirimKonusuId,
                BildirimKonusu = item.BildirimKonusu,
                Mail = item.Mail,
            };

            return entity;
        }


        // Request -> Entity
        public static BildirimGrubu MapRequest(BildirimGrubuRequest request, BildirimGrubu entity = null, Grup grup = null)
        {
            // Without an entity, a new one is made with the request's Uid; otherwise the passed
            // entity and its Uid are reused.
            if (entity == null)
            {
                entity = new BildirimGrubu
                {
                    Uid = request.Uid
                };
            }

            entity.Aktif = request.Aktif;
            entity.BildirimKonusuId = request.BildirimKonusuId;
            // The BildirimKonusu text is derived from the id through the enumeration rather than
            // taken from the request.
            entity.BildirimKonusu = Enumeration.FromValue<BildirimKonusu>(request.BildirimKonusuId).DisplayName;
            entity.Mail = request.Mail;

            // GrupUid is taken from the request first so that it is set even without a grup
            // object; when grup is given, its Uid replaces that value and GrupId and the group
            // name are filled as well.
            entity.GrupUid = request.GrupUid;
            if (grup != null)
            {
                entity.GrupId = grup.Id;
                entity.GrupUid = grup.Uid;
                entity.Grup = grup.Ad;
            }

            return entity;
        }
    }
}
