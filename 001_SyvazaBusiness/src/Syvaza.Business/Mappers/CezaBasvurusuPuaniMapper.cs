/*
 * Copies a CezaBasvurusuPuani entity into a new CezaBasvurusuPuaniDto field by field, so values
 * only go from entity to DTO here.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class CezaBasvurusuPuaniMapper
	{
        /// <summary>
        /// Only the eleven properties listed are set, and any other DTO member keeps its default. A
        /// null item throws NullReferenceException on the first property read.
        /// </summary>
        public static CezaBasvurusuPuaniDto Map(CezaBasvurusuPuani item)
        {
            return new CezaBasvurusuPuaniDto()
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                CezaKonusu = item.CezaKonusu,
                CezaKonusuUid = item.CezaKonusuUid,
                CezaPuani = item.CezaPuani,
                Puan = item.Puan,
                CezaPuaniUid = item.CezaPuaniUid,
                CezaSonucuTuruId = item.CezaSonucuTuruId,
                CezaBasvurusuUid = item.CezaBasvurusuUid
            };
        }
    }
}
