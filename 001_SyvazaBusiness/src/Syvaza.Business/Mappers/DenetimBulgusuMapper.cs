/*
 * Maps inspection findings between entity, DTO and request. The related penalty subject and
 * penalty type appear as a Uid plus name text, and only MapRequest writes their numeric foreign
 * keys, taken from entities the caller loaded. MapRequest also resolves the finding type's display
 * text from BulguTipiId. When a penalty type is given, it copies that type's score and result type
 * onto the finding.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
  public static class DenetimBulgusuMapper
  {
    /// <summary>
    /// The DTO receives CezaSonucuTuruId but not the CezaSonucuTuru text, and it receives no
    /// BulguTipi text.
    /// </summary>
    public static DenetimBulgusuDto Map(DenetimBulgusu item)
    {
      return new DenetimBulgusuDto()
      {
        Guncelleyen = item.Guncelleyen,
        GuncellemeTarihi = item.GuncellemeTarihi,
        Uid = item.Uid,
        Aktif = item.Aktif,
        Ad = item.Ad,
        Aciklama = item.Aciklama,
        DenetimUid = item.DenetimUid,
        BulguTipiId = item.BulguTipiId,
        CezaTuruUid = item.CezaTuruUid,
        CezaTuru = item.CezaTuru,
        CezaKonusuUid = item.CezaKonusuUid,
        CezaKonusu = item.CezaKonusu,
        CezaSonucuTuruId = item.CezaSonucuTuruId,
        CezaPuani = item.CezaPuani
      };
    }

    /// <summary>
    /// In this direction the CezaSonucuTuru text is copied while CezaSonucuTuruId is not.
    /// </summary>
    public static DenetimBulgusu Map(DenetimBulgusuDto item)
    {
      return new DenetimBulgusu()
      {
        Guncelleyen = item.Guncelleyen,
        GuncellemeTarihi = item.GuncellemeTarihi,
        Uid = item.Uid,
        Aktif = item.Aktif,
        Ad = item.Ad,
        Aciklama = item.Aciklama,
        DenetimUid = item.DenetimUid,
        BulguTipiId = item.BulguTipiId,
        CezaTuruUid = item.CezaTuruUid,
        CezaTuru = item.CezaTuru,
        CezaKonusuUid = item.CezaKonusuUid,
        CezaKonusu = item.CezaKonusu,
        CezaSonucuTuru = item.CezaSonucuTuru,
        CezaPuani = item.CezaPuani
      };
    }

    public static DenetimBulgusu MapRequest(
        DenetimBulgusuRequest request, 
        DenetimBulgusu entity = null,
        CezaKonusu cezaKonusu = null,
        CezaTuru cezaTuru = null
    )
    {
      if (entity == null)
      {
        entity = new DenetimBulgusu() { Uid = request.Uid };
      }

      entity.Aktif = request.Aktif;
      entity.Ad = request.Ad;
      entity.Aciklama = request.Aciklama;
      entity.DenetimUid = request.DenetimUid;
      entity.BulguTipiId = request.BulguTipiId;
      // The BulguTipi text is looked up in the BulguTipi enumeration by id, so it matches
      // BulguTipiId; behavior for an unknown id is decided by Enumeration.FromValue.
      entity.BulguTipi = Enumeration.FromValue<BulguTipi>(request.BulguTipiId).DisplayName;

      if (cezaKonusu != null)
      {
        entity.CezaKonusuId = cezaKonusu.Id;
        entity.CezaKonusuUid = cezaKonusu.Uid;
        entity.CezaKonusu = cezaKonusu.Ad;
      }

      // Score and result type are copied from the penalty type as they are at this moment, so a
      // later change to that CezaTuru reaches this finding only when it is mapped again. A null
      // cezaTuru leaves the earlier values in place.
      if (cezaTuru != null)
      {
        entity.CezaTuruId = cezaTuru.Id;
        entity.CezaTuruUid = cezaTuru.Uid;
        entity.CezaTuru = cezaTuru.Ad;
        entity.CezaSonucuTuru = cezaTuru.CezaSonucuTuru;
        entity.CezaSonucuTuruId = cezaTuru.CezaSonucuTuruId;
        entity.CezaPuani = cezaTuru.Puan;
      }

      return entity;
    }
  }
}
