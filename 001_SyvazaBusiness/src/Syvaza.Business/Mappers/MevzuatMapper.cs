/*
 * Converts Mevzuat entities to and from MevzuatDto field by field, and applies a MevzuatRequest to
 * a new or loaded Mevzuat.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class MevzuatMapper
    {
        public static MevzuatDto Map(Mevzuat item)
        {
            var k = new MevzuatDto
            {
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Uid = item.Uid
            };

            return k;
        }

        public static Mevzuat Map(MevzuatDto item)
        {
            var k = new Mevzuat
            {
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Uid = item.Uid
            };

            return k;
        }

        /// <summary>
        /// Only Aktif, Ad and Aciklama come from the request, and they overwrite the entity even
        /// when null or empty. The Uid is taken from the request only when no entity is passed, so
        /// an update through this method keeps the stored Uid.
        /// </summary>
        public static Mevzuat MapRequest(MevzuatRequest request, Mevzuat entity = null)
        {
            if (entity == null)
                entity = new Mevzuat
                {
                    Uid = request.Uid
                };

            entity.Aktif = request.Aktif;
            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;

            return entity;
        }
    }
}
