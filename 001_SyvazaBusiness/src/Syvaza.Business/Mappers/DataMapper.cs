/*
 * Copies province records between entity and DTO; only Id and Ad are carried, in both directions.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
  public static class DataMapper
  {
    public static IlDto Map(Il item)
    {
      return new IlDto()
      {
        Id = item.Id,
        Ad = item.Ad
      };
    }

    public static Il Map(IlDto item)
    {
      return new Il()
      {
        Id = item.Id,
        Ad = item.Ad
      };
    }
  }
}
