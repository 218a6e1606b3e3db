/*
 * Converts Bildirim records to and from their DTO, and builds or updates one from a
 * BildirimRequest. The DTO mappings copy fields one to one, except BildirimTuru, which goes only
 * from entity to DTO. MapRequest derives the BildirimTuru name from the numeric BildirimTuruId
 * through Enumeration.FromValue. It keeps TesisId unless the request gives a value other than 0 or
 * 1. The Kullanici id, uid and name are filled only when a Kullanici is supplied.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class BildirimMapper
    {
        #region To Dto
        public static BildirimDto Map(Bildirim item)
        {
            BildirimDto dto =  new BildirimDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif=item.Aktif,
                Ad=item.Ad,
                Aciklama=item.Aciklama,
                Kullanici =item.Kullanici,
                KullaniciUid = item.KullaniciUid,
                BildirimTuruId= item.BildirimTuruId,                
                BildirimTuru=item.BildirimTuru,
                KayitId = item.KayitId,
                KayitUid = item.KayitUid,
                KayitUrl = item.KayitUrl,
                Okundu = item.Okundu,
                OkunmaZamani = item.OkunmaZamani,
                BildirimTipi = item.BildirimTipi,
                TesisId = item.TesisId
            };
            return dto;
        }

        #endregion

        #region From Dto
        /// <summary>
        /// The BildirimTuru name and KullaniciId are not set here, so an entity from a DTO has only
        /// the type id and the user's uid and name.
        /// </summary>
        public static Bildirim Map(BildirimDto item)
        {
            Bildirim entity =  new Bildirim
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Kullanici = item.Kullanici,
                KullaniciUid = item.KullaniciUid,
                BildirimTuruId = item.BildirimTuruId ,
                KayitId = item.KayitId,
                KayitUid = item.KayitUid,
                KayitUrl = item.KayitUrl,
                Okundu = item.Okundu,
                OkunmaZamani = item.OkunmaZamani,
                BildirimTipi = item.BildirimTipi,
                TesisId = item.TesisId
            };

            return entity;
        }

        #endregion

        #region From
        public static Bildirim MapRequest(BildirimRequest request, Bildirim entity = null,Kullanici kullanici=null)
        {
            // The request's Uid is used only when creating; an existing entity keeps its Uid.
            if (entity == null)
                entity = new Bildirim()
                {
                    Uid = request.Uid,
                };

          
            // Ad is not taken from the request, so an existing entity keeps its Ad.
            entity.Aktif = request.Aktif;
            entity.KayitId = request.KayitId;
            entity.KayitUid = request.KayitUid;
            entity.KayitUrl = request.KayitUrl;
            entity.BildirimTuruId = request.BildirimTuruId;
            // The name is looked up from the BildirimTuru member whose value equals
            // BildirimTuruId, so the stored id and name describe the same type.
            entity.BildirimTuru = Enumeration.FromValue<BildirimTuru>(request.BildirimTuruId).DisplayName;
            entity.Okundu = request.Okundu;
            entity.OkunmaZamani = request.OkunmaZamani;
            entity.BildirimTipi = request.BildirimTipi;
            entity.GrupUid = request.GrupUid;
            entity.Aciklama = request.Aciklama;

            // A request TesisId of 0 or 1 is ignored. For example, 5 sets TesisId to 5, while 1
            // leaves the existing value, or the default on a new entity.
            if (request.TesisId != 0 && request.TesisId != 1)
            {
                entity.TesisId = request.TesisId;
            }

            // Without a Kullanici, the user fields keep whatever the entity already held.
            if (kullanici != null)
            {
                entity.KullaniciId = kullanici.Id;
                entity.KullaniciUid = kullanici.Uid;
                entity.Kullanici = kullanici.Ad;
            }

            return entity;
        }
        #endregion
    }
}
