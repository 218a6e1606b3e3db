/*
 * Request model for a LabTabloParametresi row. It links KapsamUid, ParametreUid and
 * LaboratuvarVarsayilanMetoduUid, and carries a limit unit as an id and text pair plus five free
 * Bilgi slots.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class LabTabloParametresiRequest : BaseRequest
   {
      public string Aciklama { get; set; }

      public string KapsamUid { get; set; }

      public string ParametreUid { get; set; }

      public int LimitBirimiId { get; set; }

      public string LimitBirimi { get; set; }

      public string Bilgi1 { get; set; }
      public string Bilgi2 { get; set; }
      public string Bilgi3 { get; set; }
      public string Bilgi4 { get; set; }
      public string Bilgi5 { get; set; }

      public string LaboratuvarVarsayilanMetoduUid { get; set; }

      /// <summary>
      /// Only Uid is checked here. Guncelleyen is not tested, so a zero value still passes.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid);
      }
   }
}
