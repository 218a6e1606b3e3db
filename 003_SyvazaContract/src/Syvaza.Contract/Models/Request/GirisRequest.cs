/*
 * Adds only an Email string to the inherited BaseRequest fields.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Models;
   public class GirisRequest : BaseRequest
   {
      public string Email { get; set; }
   }
}
