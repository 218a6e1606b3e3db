/*
 * Copies penalty subject records between entity and DTO field by field, and applies request values
 * onto a new or existing entity.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
  public static class CezaKonusuMapper
  {
    public static CezaKonusuDto Map(CezaKonusu item)
    {
      return new CezaKonusuDto()
      {
        Guncelleyen = item.Guncelleyen,
        GuncellemeTarihi = item.GuncellemeTarihi,
        Uid = item.Uid,
        Aktif = item.Aktif,
        Ad = item.Ad,
        Aciklama = item.Aciklama
      };
    }

    public static CezaKonusu Map(CezaKonusuDto item)
    {
      return new CezaKonusu()
      {
        Guncelleyen = item.Guncelleyen,
        GuncellemeTarihi = item.GuncellemeTarihi,
        Uid = item.Uid,
        Aktif = item.Aktif,
        Ad = item.Ad,
        Aciklama = item.Aciklama
      };
    }

    /// <summary>
    /// Only Aktif, Ad and Aciklama come from the request. Uid is taken from the request only when a
    /// new entity is created, so an update never changes it.
    /// </summary>
    public static CezaKonusu MapRequest(CezaKonusuRequest request, CezaKonusu entity = null)
    {
      if (entity == null)
      {
        entity = new CezaKonusu { Uid = request.Uid };
      }

      entity.Aktif = request.Aktif;
      entity.Ad = request.Ad;
      entity.Aciklama = request.Aciklama;
      return entity;
    }
  }
}
