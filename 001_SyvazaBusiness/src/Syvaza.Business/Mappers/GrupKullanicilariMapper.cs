/*
 * Maps group membership records, each linking one user to one group, between entity, DTO and
 * request. The Map overloads copy fields in each direction. MapRequest writes the request's scalar
 * fields. It then copies id, Uid, name and Active Directory id from the Grup and Kullanici passed
 * in, so both must be loaded before the call; a null argument leaves that side unchanged.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class GrupKullanicilariMapper
    {
        public static GrupKullanicilariDto Map(GrupKullanicilari item)
        {
            return new GrupKullanicilariDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                GrupUid = item.GrupUid,
                Grup = item.Grup,
                KullaniciUid = item.KullaniciUid,
                Kullanici = item.Kullanici,
                IsSystem = item.IsSystem
            };
        }

        public static GrupKullanicilari Map(GrupKullanicilariDto item)
        {
            return new GrupKullanicilari
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                GrupUid = item.GrupUid,
                Grup = item.Grup,
                KullaniciUid = item.KullaniciUid,
                Kullanici = item.Kullanici,
                IsSystem = item.IsSystem
            };
        }

        public static GrupKullanicilari MapRequest(GrupKullanicilariRequest request, GrupKullanicilari entity = null, Grup grup = null, Kullanici kullanici = null)
        {
            if (entity == null)
                entity = new GrupKullanicilari() { Uid = request.Uid, };

            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            // Every membership saved through a request is marked non-system, even when an existing
            // entity was system before.
            entity.IsSystem = false;
            if (grup != null)
            {
                entity.GrupId = grup.Id;
                entity.GrupUid = grup.Uid;
                entity.Grup = grup.Ad;
                entity.GrupActiveDirectoryId = grup.ActiveDirectoryId;
            }
            if (kullanici != null)
            {
                entity.KullaniciId = kullanici.Id;
                entity.KullaniciUid = kullanici.Uid;
                // The stored name joins first and last name with one space: Ad "A" and Soyad "B"
                // give "A B". A null Soyad leaves a trailing space, because C# concatenation
                // treats null as an empty string.
                entity.Kullanici = kullanici.Ad + " " + kullanici.Soyad;
                entity.KullaniciActiveDirectoryId = kullanici.ActiveDirectoryId;
            }
            return entity;
        }
    }
}
