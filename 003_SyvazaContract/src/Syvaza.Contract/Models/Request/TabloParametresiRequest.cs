/*
 * Request model for a TabloParametresi tied to a MevzuatUid, with five Bilgi slots and nested
 * LabTabloParametresiDto rows.
 */
using System.Collections.Generic;
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
   public class TabloParametresiRequest : BaseRequest
   {

      public string Aciklama { get; set; }

      public string MevzuatUid { get; set; }

      public string TabloAdi { get; set; }

      public string Bilgi1 { get; set; }
      public string Bilgi2 { get; set; }
      public string Bilgi3 { get; set; }
      public string Bilgi4 { get; set; }
      public string Bilgi5 { get; set; }

      public List<LabTabloParametresiDto> LabTabloParametreleri { get; set; }

      /// <summary>
      /// The nested list starts empty, so rows can be added directly.
      /// </summary>
      public TabloParametresiRequest()
      {
         LabTabloParametreleri = new List<LabTabloParametresiDto>();
      }

      /// <summary>
      /// Only the Uid is checked, and Guncelleyen is not required here.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid);
      }
   }
}
