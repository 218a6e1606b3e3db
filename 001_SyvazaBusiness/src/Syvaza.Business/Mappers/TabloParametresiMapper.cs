/*
 * Copies TabloParametresi records between entity, DTO and request. In the entity-to-DTO direction
 * it can also attach lab table parameter DTOs that the caller has built. MapRequest updates a
 * supplied entity or creates one, and takes Mevzuat data only from a looked-up Mevzuat record.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using System.Collections.Generic;

namespace Syvaza.Business.Mappers
{
    public class TabloParametresiMapper
    {
        /// <summary>
        /// labTabloParametreleri is optional. When it is null, the DTO's LabTabloParametreleri
        /// keeps its initial value; otherwise the given list instance is attached as is, without a
        /// copy.
        /// </summary>
        public static TabloParametresiDto Map(TabloParametresi item, List<LabTabloParametresiDto> labTabloParametreleri = null)
        {
            TabloParametresiDto tp = new TabloParametresiDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                TabloAdi = item.TabloAdi,
                Bilgi1 = item.Bilgi1,
                Bilgi2 = item.Bilgi2,
                Bilgi3 = item.Bilgi3,
                Bilgi4 = item.Bilgi4,
                Bilgi5 = item.Bilgi5,
            };

            if (labTabloParametreleri != null)
                tp.LabTabloParametreleri = labTabloParametreleri;

            return tp;
        }

        /// <summary>
        /// Reverse copy into a new entity. MevzuatId is not part of the DTO and stays at its
        /// default.
        /// </summary>
        public static TabloParametresi Map(TabloParametresiDto item)
        {
            TabloParametresi tp = new TabloParametresi()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,
                TabloAdi = item.TabloAdi,
                Bilgi1 = item.Bilgi1,
                Bilgi2 = item.Bilgi2,
                Bilgi3 = item.Bilgi3,
                Bilgi4 = item.Bilgi4,
                Bilgi5 = item.Bilgi5
            };

            return tp;
        }

        public static TabloParametresi MapRequest(TabloParametresiRequest request, TabloParametresi entity = null, Mevzuat mevzuat = null)
        {
            // A new entity takes its Uid from the request; a supplied entity keeps its own Uid.
            if (entity == null)
                entity = new TabloParametresi()
                {
                    Uid = request.Uid
                };

            // Ad is never set from the request, so an update keeps the stored value and a new
            // entity leaves it at its default.
            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            entity.TabloAdi = request.TabloAdi;
            entity.Bilgi1 = request.Bilgi1;
            entity.Bilgi2 = request.Bilgi2;
            entity.Bilgi3 = request.Bilgi3;
            entity.Bilgi4 = request.Bilgi4;
            entity.Bilgi5 = request.Bilgi5;
            // Passing no Mevzuat leaves MevzuatId, MevzuatUid and Mevzuat as they were.
            if (mevzuat != null)
            {
                entity.MevzuatId = mevzuat.Id;
                entity.MevzuatUid = mevzuat.Uid;
                entity.Mevzuat = mevzuat.Ad;
            }

            return entity;
        }


    }
}
