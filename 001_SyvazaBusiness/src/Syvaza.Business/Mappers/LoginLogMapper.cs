/*
 * Converts login log records between the LoginLog entity and its DTO, copying the same nine fields
 * in both directions, and builds a LoginLog from a request.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class LoginLogMapper
    {
        public static LoginLogDto Map(LoginLog item)
        {
            var dto = new LoginLogDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Browser = item.Browser,
                Ip = item.Ip,
                Url = item.Url
            };
            return dto;
        }

        public static LoginLog Map(LoginLogDto item)
        {
            var entity = new LoginLog
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Browser = item.Browser,
                Ip = item.Ip,
                Url = item.Url
            };
            return entity;
        }

        /// <summary>
        /// Returns a new LoginLog on every call, built from the request's Uid, Aktif, Browser, Ip
        /// and Url; Ad, Aciklama, Guncelleyen and GuncellemeTarihi keep their defaults.
        /// </summary>
        public static LoginLog MapRequest(LoginLogRequest request, LoginLog entity = null)
        {
            var entity2 = new LoginLog()
            {
                Uid = request.Uid,
                Aktif = request.Aktif,
                Browser = request.Browser,
                Ip = request.Ip,
                Url = request.Url
            };
            return entity2;
        }
    }
}
