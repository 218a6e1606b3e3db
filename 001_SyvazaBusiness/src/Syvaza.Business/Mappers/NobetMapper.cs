/*
 * Converts Nobet entities to and from NobetDto, and applies a NobetRequest to a new or loaded
 * Nobet. The user linked to a Nobet is stored on the entity as Kullanici and appears on the DTO as
 * KullaniciAdi, alongside its Uid.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class NobetMapper
    {
        /// <summary>
        /// The entity's Kullanici string goes into KullaniciAdi; KullaniciId is not carried over.
        /// </summary>
        public static NobetDto Map(Nobet item)
        {
            var k = new NobetDto
            {
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Uid = item.Uid,
                BaslangicTarihi = item.BaslangicTarihi,
                BitisTarihi = item.BitisTarihi,
                KullaniciAdi = item.Kullanici,
                KullaniciUid = item.KullaniciUid
            };

            return k;
        }

        public static Nobet Map(NobetDto item)
        {
            var k = new Nobet
            {
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Uid = item.Uid,
                BaslangicTarihi = item.BaslangicTarihi,
                BitisTarihi = item.BitisTarihi,
                Kullanici = item.KullaniciAdi,
                KullaniciUid = item.KullaniciUid
            };

            return k;
        }

        /// <summary>
        /// Dates, Aktif and Aciklama are always overwritten from the request, while the Uid comes
        /// from the request only for a new entity.
        /// </summary>
        public static Nobet MapRequest(NobetRequest request, Nobet entity = null, Kullanici kullanici = null)
        {
            if (entity == null)
                entity = new Nobet
                {
                    Uid = request.Uid
                };

            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            entity.BaslangicTarihi = request.BaslangicTarihi;
            entity.BitisTarihi = request.BitisTarihi;

            // Passing null keeps whatever user is already set, so a request can change the dates
            // without reassigning the user. A given user replaces Id, Uid and name together.
            if (kullanici != null)
            {
                entity.KullaniciId = kullanici.Id;
                entity.KullaniciUid = kullanici.Uid;
                entity.Kullanici = kullanici.Ad;
            }

            return entity;
        }
    }
}
