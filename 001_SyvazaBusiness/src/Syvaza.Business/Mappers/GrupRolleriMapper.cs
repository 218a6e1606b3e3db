/*
 * Maps group-to-role assignments between the GrupRolleri entity, its DTO and the incoming request.
 * The Map overloads copy fields one to one. MapRequest applies the request's Uid, Aktif and
 * Aciklama. It then copies id, Uid and name from the Grup and Rol the caller has loaded; a null
 * argument leaves that side unchanged.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
   public static class GrupRolleriMapper
    {
        public static GrupRolleriDto Map(GrupRolleri item)
        {
            return new GrupRolleriDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                GrupUid = item.GrupUid,
                Grup = item.Grup,
                RolUid = item.RolUid,
                Rol = item.Rol
            };
        }

        public static GrupRolleri Map(GrupRolleriDto item)
        {
            return new GrupRolleri
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                GrupUid = item.GrupUid,
                Grup = item.Grup,
                RolUid = item.RolUid,
                Rol = item.Rol
            };
        }
        public static GrupRolleri MapRequest(GrupRolleriRequest request, GrupRolleri entity = null, Grup grup = null, Rol rol = null)
        {
            if (entity == null)
                entity = new GrupRolleri() { Uid = request.Uid, };

            // This also runs for an existing entity, so on update its Uid is replaced by the
            // request's. A new entity simply receives the same Uid twice.
            entity.Uid = request.Uid;
            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            if (grup != null)
            {
                entity.GrupId = grup.Id;
                entity.GrupUid = grup.Uid;
                entity.Grup = grup.Ad;
                // The group's Active Directory id is copied along with its other fields, while the
                // role side has no such id.
                entity.GrupActiveDirectoryId = grup.ActiveDirectoryId;
            }
            if (rol != null)
            {
                entity.RolId = rol.Id;
                entity.RolUid = rol.Uid;
                entity.Rol = rol.Ad;
            }
            return entity;
        }
    }
}
