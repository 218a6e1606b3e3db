/*
 * Links a PersonelUid to a LaboratuvarUid with an int GorevId; it has no IsNotValid of its own.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Models;
   public class LaboratuvarPersoneliGoreviRequest : BaseRequest
   {
      public int GorevId { get; set; }
      public string LaboratuvarUid { get; set; }
      public string PersonelUid { get; set; }
   }
}
