/*
 * Produces a NumuneYerindeBakilanParametreDto from the entity by copying the audit, identity,
 * parameter, method, limit unit and value fields one to one. Only the entity-to-DTO direction
 * exists here.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class NumuneYerindeBakilanParametreMapper
    {
        /// <summary>
        /// There is no null check, so a null item throws NullReferenceException on the first
        /// property read.
        /// </summary>
        public static NumuneYerindeBakilanParametreDto Map(NumuneYerindeBakilanParametre item)
        {
            var dto = new NumuneYerindeBakilanParametreDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                YerindeBakilanParametreUid = item.YerindeBakilanParametreUid,
                LimitBirimiId = item.LimitBirimiId,
                Deger = item.Deger,
                MetotAciklama = item.MetotAciklama,
            };

            return dto;
        }
    }
}
