/*
 * Converts approval records between the stored DYSOnayi entity, the DYSDto transfer object and the
 * incoming DYSRequest by plain property copies. The three Map overloads build new objects.
 * MapRequest instead writes a request's values into an existing or fresh entity, so the same
 * method serves both create and update. The entity calls its responsible person DosyaSorumlusu,
 * while the DTO calls it DosyaSorumlusuAdi.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class DYSMapper
    {
        public static DYSDto Map(DYSOnayi item)
        {

            var dto = new DYSDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aciklama = item.Aciklama,
                OnayTipiId = item.OnayTipiId,
                DosyaSorumlusuAdi = item.DosyaSorumlusu,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                OnaylanacakAdi = item.OnaylanacakAdi,
                OnaylanacakUid = item.OnaylanacakUid,
                 BelgeNumarasi = item.BelgeNumarasi,
                Laboratuvar = item.Laboratuvar
            };


            return dto;
        }
        /// <summary>
        /// The request carries no update time, so GuncellemeTarihi is left at its default in the
        /// result.
        /// </summary>
        public static DYSDto Map(DYSRequest request)
        {

            var dto = new DYSDto()
            {
                Guncelleyen = request.Guncelleyen,
                Uid = request.Uid,
                Aciklama = request.Aciklama,
                OnayTipiId = request.OnayTipiId,
                DosyaSorumlusuAdi = request.DosyaSorumlusu,
                DosyaSorumlusuUid = request.DosyaSorumlusuUid,
                OnaylanacakAdi = request.OnaylanacakAdi,
                OnaylanacakUid = request.OnaylanacakUid,
                   BelgeNumarasi = request.BelgeNumarasi,
                Laboratuvar = request.Laboratuvar
            };
 
            return dto;
        }
        public static DYSOnayi Map(DYSDto item)
        {
            var dysOnay = new DYSOnayi
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aciklama = item.Aciklama,
                OnayTipiId = item.OnayTipiId,
                DosyaSorumlusu = item.DosyaSorumlusuAdi,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                OnaylanacakAdi=item.OnaylanacakAdi,
                OnaylanacakUid=item.OnaylanacakUid,
            };

            return dysOnay;
        }

        /// <summary>
        /// When entity is given, its Uid and any fields not assigned below keep their stored
        /// values. Only a fresh entity takes the request's Uid.
        /// </summary>
        public static DYSOnayi MapRequest(DYSRequest request, DYSOnayi entity = null, Kullanici dosyaSorumlusu = null)
        {
            if (entity == null)
                entity = new DYSOnayi() { Uid = request.Uid, };

            entity.Aciklama = request.Aciklama;
            entity.OnayTipiId = request.OnayTipiId;
            // The stored type name is looked up from OnayTipiId, so the id and the name stay in
            // step on every call.
            entity.OnayTipi = Enumeration.FromValue<OnayTipi>(request.OnayTipiId).DisplayName;
            entity.OnaylanacakUid = request.OnaylanacakUid;
            entity.DosyaSorumlusuUid = request.DosyaSorumlusuUid;
            // A loaded user overrides the Uid just copied from the request and also supplies the
            // database Id and display name. Without a user, only the Uid is set.
            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusu = dosyaSorumlusu.Ad;
            }
            return entity;
        }
    }
}
