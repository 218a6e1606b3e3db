/*
 * Maps penalty type records between entity, DTO and request. The two Map overloads copy the same
 * eleven fields both ways, with the related subject kept only as its Uid and name. MapRequest
 * fills a new or supplied entity and derives the result type's display text from its numeric id,
 * so the id and the text stored on the entity agree.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class CezaTuruMapper
    {
        public static CezaTuru Map(CezaTuruDto item)
        {
            return new CezaTuru()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Puan = item.Puan,
                CezaSonucuTuruId = item.CezaSonucuTuruId,
                CezaSonucuTuru = item.CezaSonucuTuru,
                CezaKonusu = item.CezaKonusu,
                CezaKonusuUid = item.CezaKonusuUid
            };
        }

        public static CezaTuruDto Map(CezaTuru item)
        {
            return new CezaTuruDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Puan = item.Puan,
                CezaSonucuTuruId = item.CezaSonucuTuruId,
                CezaSonucuTuru = item.CezaSonucuTuru,
                CezaKonusu = item.CezaKonusu,
                CezaKonusuUid = item.CezaKonusuUid
            };
        }

        public static CezaTuru MapRequest(CezaTuruRequest request, CezaTuru entity = null, CezaKonusu cezaKonusu = null)
        {
            if (entity == null)
            {
                entity = new CezaTuru { Uid = request.Uid };
            }

            entity.Aktif = request.Aktif;
            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;
            entity.Puan = request.Puan;
            entity.CezaSonucuTuruId = request.CezaSonucuTuruId;
            // The text is looked up in the CezaTurleri enumeration by the request's id instead of
            // being taken from the client; what happens for an id with no match is decided by
            // Enumeration.FromValue.
            entity.CezaSonucuTuru = Enumeration.FromValue<CezaTurleri>(request.CezaSonucuTuruId).DisplayName;

            // When no subject is passed, the entity keeps its previous subject Id, Uid and name.
            if (cezaKonusu != null)
            {
                entity.CezaKonusuId = cezaKonusu.Id;
                entity.CezaKonusuUid = cezaKonusu.Uid;
                entity.CezaKonusu = cezaKonusu.Ad;
            }

            return entity;
        }

    }
}
