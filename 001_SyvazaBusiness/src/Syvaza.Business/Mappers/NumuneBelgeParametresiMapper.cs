/*
 * Converts NumuneBelgeParametresi records between the entity, its DTO and a request. Map copies
 * fields from the entity to a new DTO. MapRequest writes into a caller-supplied entity when one is
 * given, so one call covers both insert and update, and it takes parameter identity only from
 * optional records the caller has already loaded.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class NumuneBelgeParametresiMapper
    {
        /// <summary>
        /// Copies the listed fields one to one into a new DTO. NumuneUid, TabloUid, ParametreId and
        /// LimitBirimi are not among them, so the DTO does not receive them from here.
        /// </summary>
        public static NumuneBelgeParametresiDto Map(NumuneBelgeParametresi item)
        {
            NumuneBelgeParametresiDto nb = new NumuneBelgeParametresiDto()
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                LimitBirimiId = item.LimitBirimiId,
                MetotAciklama = item.MetotAciklama
            };

            return nb;
        }

        public static NumuneBelgeParametresi MapRequest(NumuneBelgeParametresiRequest request,
            NumuneBelgeParametresi entity = null, LabTabloParametresi entityParametre = null, Parametre entityDigerParametre = null)
        {
            // A new entity takes its Uid from the request. A supplied entity keeps its own Uid,
            // which the request never overwrites.
            if (entity == null)
                entity = new NumuneBelgeParametresi()
                {
                    Uid = request.Uid
                };

            entity.NumuneUid = request.NumuneUid;
            // Parameter fields come only from the looked-up records. If both records are passed,
            // the next block overwrites ParametreId, ParametreUid and Parametre, while
            // LimitBirimi, LimitBirimiId and TabloUid keep the values from entityParametre.
            if (entityParametre != null)
            {
                entity.ParametreId = entityParametre.ParametreId;
                entity.ParametreUid = entityParametre.ParametreUid;
                entity.Parametre = entityParametre.Parametre;
                entity.LimitBirimi = entityParametre.LimitBirimi;
                entity.LimitBirimiId = entityParametre.LimitBirimiId;
                entity.TabloUid = entityParametre.TabloParametresiUid;
            }
            if (entityDigerParametre != null)
            {
                entity.ParametreId = entityDigerParametre.Id;
                entity.ParametreUid = entityDigerParametre.Uid;
                entity.Parametre = entityDigerParametre.Ad;
            }
            return entity;
        }

    }
}
