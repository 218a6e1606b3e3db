/*
 * Turns Kullanici user records into a KullaniciDto and back, into the CurrentUser model, and from
 * a KullaniciRequest onto a new or existing entity. The forms carry different field sets. The DTO
 * round trip has no Id, TCNO or IlId. MapCurrentUser keeps only identity and location fields.
 * MapRequest is the only method here that writes TCNO.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class KullaniciMapper
    {
        public static KullaniciDto Map(Kullanici item)
        {
            return new KullaniciDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Soyad = item.Soyad,
                Email = item.Email,
                Telefon = item.Telefon,
                Departman = item.Departman,
                Unvan = item.Unvan,
                ActiveDirectoryId = item.ActiveDirectoryId,
                FBSKullaniciId = item.FBSKullaniciId,
                KullaniciAdi = item.KullaniciAdi,
                KullaniciTeskilatId = item.KullaniciTeskilatId,
                TesisId = item.TesisId
            };
        }

        /// <summary>
        /// CurrentUser gets the database Id, which the DTO mapping leaves out, and IlId.
        /// KullaniciTeskilatId is exposed under the name TeskilatId.
        /// </summary>
        public static CurrentUser MapCurrentUser(Kullanici item)
        {
            return new CurrentUser
            {
                Id=item.Id,
                Uid=item.Uid,
                Ad=item.Ad,
                Email=item.Email,
                TesisId=item.TesisId,
                IlId = item.IlId,
                TeskilatId = item.KullaniciTeskilatId,
                KullaniciAdi=item.KullaniciAdi
            };
        }
        /// <summary>
        /// An entity built from a DTO has no Id, TCNO or IlId set, so those keep the entity's
        /// default values.
        /// </summary>
        public static Kullanici Map(KullaniciDto item)
        {
            return new Kullanici()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Soyad = item.Soyad,
                Email = item.Email,
                Telefon = item.Telefon,
                Departman = item.Departman,
                Unvan = item.Unvan,
                ActiveDirectoryId = item.ActiveDirectoryId,
                FBSKullaniciId = item.FBSKullaniciId,
                KullaniciAdi = item.KullaniciAdi,
                KullaniciTeskilatId = item.KullaniciTeskilatId,
                TesisId = item.TesisId
            };
        }

        /// <summary>
        /// Unlike the DTO mapping, this also overwrites TCNO and IlId, but it leaves Guncelleyen
        /// and GuncellemeTarihi untouched. Uid is taken from the request only when no entity is
        /// passed in.
        /// </summary>
        public static Kullanici MapRequest(KullaniciRequest request, Kullanici entity = null)
        {
            if (entity == null)
            {
                entity = new Kullanici
                {
                    Uid = request.Uid
                };
            }

            // Every field below is assigned whatever the request holds, so a null value in the
            // request clears that field on an existing entity.
            entity.Aktif = request.Aktif;
            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;
            entity.TCNO = request.TCNO;
            entity.Soyad = request.Soyad;
            entity.Email = request.Email;
            entity.Telefon = request.Telefon;
            entity.Departman = request.Departman;
            entity.Unvan = request.Unvan;
            entity.ActiveDirectoryId = request.ActiveDirectoryId;
            entity.FBSKullaniciId = request.FBSKullaniciId;
            entity.KullaniciAdi = request.KullaniciAdi;
            entity.KullaniciTeskilatId = request.KullaniciTeskilatId;
            entity.TesisId = request.TesisId;
            entity.IlId = request.IlId;

            return entity;
        }
    }
}
