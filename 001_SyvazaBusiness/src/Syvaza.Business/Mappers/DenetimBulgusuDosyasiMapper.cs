/*
 * Maps files attached to an inspection finding between entity, DTO and request. The two Map
 * overloads copy the same eight fields both ways, including the parent DenetimBulgusuId and the
 * Path.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
  public static class DenetimBulgusuDosyasiMapper
  {
    public static DenetimBulgusuDosyasiDto Map(DenetimBulgusuDosyasi item)
    {
      return new DenetimBulgusuDosyasiDto()
      {
        Guncelleyen = item.Guncelleyen,
        GuncellemeTarihi = item.GuncellemeTarihi,
        Uid = item.Uid,
        Aktif = item.Aktif,
        Ad = item.Ad,
        Aciklama = item.Aciklama,
        DenetimBulgusuId = item.DenetimBulgusuId,
        Path = item.Path
      };
    }

    public static DenetimBulgusuDosyasi Map(DenetimBulgusuDosyasiDto item)
    {
      return new DenetimBulgusuDosyasi()
      {
        Guncelleyen = item.Guncelleyen,
        GuncellemeTarihi = item.GuncellemeTarihi,
        Uid = item.Uid,
        Aktif = item.Aktif,
        Ad = item.Ad,
        Aciklama = item.Aciklama,
        DenetimBulgusuId = item.DenetimBulgusuId,
        Path = item.Path
      };
    }

    /// <summary>
    /// The request supplies only Aktif, Ad, Aciklama and Path. DenetimBulgusuId is not set here, so
    /// a newly created entity keeps its default value for it, and an existing entity keeps its
    /// current parent.
    /// </summary>
    public static DenetimBulgusuDosyasi MapRequest(DenetimBulgusuDosyasiRequest request, DenetimBulgusuDosyasi entity = null)
    {
      if (entity == null)
      {
        entity = new DenetimBulgusuDosyasi() { Uid = request.Uid };
      }

      entity.Aktif = request.Aktif;
      entity.Ad = request.Ad;
      entity.Aciklama = request.Aciklama;
      entity.Path = request.Path;
      return entity;
    }
  }
}
