/*
 * Adds EmisyonUid and an int Tur to the inherited BaseRequest fields.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Models;
   public class EmisyonLaboratuvarCihaziRequest : BaseRequest
   {
      public string EmisyonUid { get; set; }
      public int Tur { get; set; }
   }
}
