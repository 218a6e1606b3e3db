/*
 * Converts Metot entities to and from MetotDto and applies a MetotRequest to a new or loaded
 * Metot. The request path also turns ParametreGrubuId into the display name of the ParametreGrubu
 * enumeration, so the entity stores both the id and its text.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class MetotMapper
    {
        public static MetotDto Map(Metot item)
        {
            var k = new MetotDto
            {
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Uid = item.Uid,
                ParametreGrubuId = item.ParametreGrubuId,
            };

            return k;
        }

        /// <summary>
        /// The ParametreGrubu text is not set here; only the id comes over from the DTO.
        /// </summary>
        public static Metot Map(MetotDto item)
        {
            var k = new Metot
            {
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Uid = item.Uid,
                ParametreGrubuId = item.ParametreGrubuId,
            };

            return k;
        }

        /// <summary>
        /// A passed entity keeps its Uid; the request's Uid is used only when a new Metot is made.
        /// </summary>
        public static Metot MapRequest(MetotRequest request, Metot entity = null)
        {
            if (entity == null)
                entity = new Metot
                {
                    Uid = request.Uid
                };

            entity.Aktif = request.Aktif;
            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;
            entity.ParametreGrubuId = request.ParametreGrubuId;
            // Ids of zero or below skip the lookup and store an empty string. For example,
            // ParametreGrubuId 0 gives "", while 3 stores the DisplayName of the enumeration value
            // 3.
            entity.ParametreGrubu = request.ParametreGrubuId > 0 ? Enumeration.FromValue<ParametreGrubu>(request.ParametreGrubuId).DisplayName : string.Empty;

            return entity;
        }
    }
}
