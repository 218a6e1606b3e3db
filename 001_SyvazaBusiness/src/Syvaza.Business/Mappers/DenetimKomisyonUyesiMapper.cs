/*
 * Maps inspection committee members between entity, DTO and request. The member is stored as a
 * Uid, an Id and one display name, which the entity calls KomisyonUyesi and the DTO calls
 * KomisyonUyesiAdi. The two Map overloads translate between those names and copy the other fields
 * one to one. MapRequest fills the member link and the branch link from a user object and a group
 * object that the caller loaded.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class DenetimKomisyonUyesiMapper
    {
        public static DenetimKomisyonUyesiDto Map(DenetimKomisyonUyesi item)
        {
            return new DenetimKomisyonUyesiDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                DenetimUid = item.DenetimUid,
                KomisyonUyesiAdi = item.KomisyonUyesi,
                KomisyonUyesiUid = item.KomisyonUyesiUid,
                DenetimSubesiUid = item.DenetimSubesiUid,
                DenetimSubesi = item.DenetimSubesi,
                DenetimNumarasi = item.DenetimNumarasi,
                Koordinator = item.Koordinator,
                Onay = item.Onay
            };
        }

        /// <summary>
        /// This conversion sets no numeric Id fields, so KomisyonUyesiId and DenetimSubesiId keep
        /// their defaults.
        /// </summary>
        public static DenetimKomisyonUyesi Map(DenetimKomisyonUyesiDto item)
        {
            return new DenetimKomisyonUyesi()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                DenetimUid = item.DenetimUid,
                KomisyonUyesi = item.KomisyonUyesiAdi,
                KomisyonUyesiUid = item.KomisyonUyesiUid,
                DenetimSubesiUid = item.DenetimSubesiUid,
                DenetimSubesi = item.DenetimSubesi,
                DenetimNumarasi = item.DenetimNumarasi,
                Koordinator = item.Koordinator,
                Onay = item.Onay
            };
        }

        /// <summary>
        /// Ad, DenetimNumarasi and Koordinator are not touched here, so they keep their earlier
        /// values on an update. Uid comes from the request only when a new entity is built.
        /// </summary>
        public static DenetimKomisyonUyesi MapRequest(
            DenetimKomisyonUyesiRequest request, 
            DenetimKomisyonUyesi entity = null,
            Grup denetimSubesi = null,
            Kullanici kullanici = null)
        {
            if (entity == null)
            {
                entity = new DenetimKomisyonUyesi { Uid = request.Uid };
            }

            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            entity.DenetimUid = request.DenetimUid;
            entity.Onay = request.Onay;

            if(kullanici != null)
            {
                entity.KomisyonUyesiUid = kullanici.Uid;
                // The name is built as Ad, a space, then Soyad. For example, Ad "X" and Soyad "Y"
                // give "X Y", and a null Soyad gives "X " with a trailing space, since string
                // concatenation treats null as empty.
                entity.KomisyonUyesi = kullanici.Ad + " " + kullanici.Soyad;
                entity.KomisyonUyesiId = kullanici.Id;
            }

            // A null group leaves the earlier branch Id, Uid and name in place.
            if(denetimSubesi != null)
            {
                entity.DenetimSubesiId = denetimSubesi.Id;
                entity.DenetimSubesiUid = denetimSubesi.Uid;
                entity.DenetimSubesi = denetimSubesi.Ad;
            }

            return entity;
        }
    }
}
