/*
 * Request model giving a KullaniciUid two parameter lists, one of plain strings and one of
 * KeyValue pairs.
 */
namespace Syvaza.Contract.Models.Request
{
   using System.Collections.Generic;
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;

   public class ParametreYetkiliKullaniciRequest : BaseRequest
   {
      public string KullaniciUid { get; set; }
      /// <summary>
      /// No constructor initializes these lists, so they stay null until assigned.
      /// </summary>
      public List<string> Parametreler { get; set; }
      public List<KeyValue> YetkiliParametreler { get; set; }

      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
