/*
 * Maps ParametreYetkiliKullanici rows, which tie a Kullanici to a Parametre, between entity and
 * DTO, and builds them from a request. The DTO mappings copy names and Uids both ways. MapRequest
 * takes only the Uid from the request and fills the links from the loaded Kullanici and Parametre.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class ParametreYetkiliKullaniciMapper
    {
        public static ParametreYetkiliKullaniciDto Map(ParametreYetkiliKullanici item)
        {
            ParametreYetkiliKullaniciDto dto = new ParametreYetkiliKullaniciDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                KullaniciUid = item.KullaniciUid,
                Kullanici = item.Kullanici,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre
            };

            return dto;
        }
        public static ParametreYetkiliKullanici Map(ParametreYetkiliKullaniciDto item)
        {
            var dto = new ParametreYetkiliKullanici
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                KullaniciUid = item.KullaniciUid,
                Kullanici = item.Kullanici,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre
            };
            return dto;
        }

        /// <summary>
        /// A new entity gets request.Uid; an existing one is updated in place. Ad and Aciklama are
        /// never set here. A null kullanici or parametre leaves that side's Id, Uid and name
        /// unchanged.
        /// </summary>
        public static ParametreYetkiliKullanici MapRequest(ParametreYetkiliKullaniciRequest request, ParametreYetkiliKullanici entity = null, Kullanici kullanici = null, Parametre parametre = null)
        {
            if (entity == null)
            {
                entity = new ParametreYetkiliKullanici { Uid = request.Uid };
            }
            if (kullanici != null)
            {
                entity.KullaniciId = kullanici.Id;
                entity.KullaniciUid = kullanici.Uid;
                // The stored Kullanici text is the user's KullaniciAdi, and this is what the DTO
                // mapping later carries as Kullanici.
                entity.Kullanici = kullanici.KullaniciAdi;
            }

            if (parametre != null)
            {
                entity.ParametreId = parametre.Id;
                entity.ParametreUid = parametre.Uid;
                entity.Parametre = parametre.Ad;
            }

            return entity;
        }
    }
}
