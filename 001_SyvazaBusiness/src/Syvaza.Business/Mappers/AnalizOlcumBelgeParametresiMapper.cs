/*
 * Turns a measurement-document parameter entity into its DTO for reading, in the entity-to-DTO
 * direction only. Identity fields are copied along with links to the measurement, MKPM,
 * regulation, scope, parameter, method and subcontractor lab. Each link is carried as its Uid plus
 * the stored name. The value, limit unit, method note and the cooperation and subcontractor flags
 * are copied as well.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class AnalizOlcumBelgeParametresiMapper
    {
        /// <summary>
        /// No null check is made: a null item throws on the first property read. Both
        /// AnalizOlcumUid and AnalizOlcumId are carried, so callers can link back to the parent
        /// measurement by either key.
        /// </summary>
        public static AnalizOlcumBelgeParametresiDto Map(AnalizOlcumBelgeParametresi item)
        {
            AnalizOlcumBelgeParametresiDto newItem = new AnalizOlcumBelgeParametresiDto()
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,

                AnalizOlcumUid = item.AnalizOlcumUid,
                AnalizOlcumId = item.AnalizOlcumId,

                MKPMUid = item.MKPMUid,
                MKPM = item.MKPM,
                Mevzuat = item.Mevzuat,
                MevzuatUid = item.MevzuatUid,

                Kapsam = item.Kapsam,
                KapsamUid = item.KapsamUid,
                Parametre = item.Parametre,
                ParametreUid = item.ParametreUid,
                Metot = item.Metot,
                MetotUid = item.MetotUid,
                TaseronLaboratuvar = item.TaseronLaboratuvar,
                TaseronLaboratuvarUid = item.TaseronLaboratuvarUid,
                LimitBirimiId = item.LimitBirimiId,
                Deger = item.Deger,
                MetotAciklama = item.MetotAciklama,
                IsbirligiVarmi=item.IsbirligiVarmi,
                TaseronVarmi=item.TaseronVarmi
            };

            return newItem;
        }
    }
}
