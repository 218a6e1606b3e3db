/*
 * Request model for a Numune record. It flattens identifiers, Tesis fields,
 * LaboratuvarPersoneliUid, AnalizLaboratuvarUid, three DateTime values and IlId into one object.
 * IsNotValid looks only at the inherited Uid and Guncelleyen.
 */
namespace Syvaza.Contract.Models.Request
{
   using System;
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class NumuneRequest : BaseRequest
   {
      public string NumuneNumarasi { get; set; }

      public string NumuneninAlindigiYer { get; set; }

      /// <summary>
      /// Stored as an int, so a value above 2,147,483,647 cannot be held.
      /// </summary>
      public int GtipNumarasi { get; set; }

      public int NumuneyiAlanKurumId { get; set; }

      public string MobilArac { get; set; }

      public int NumuneCinsiId { get; set; }

      public int NumuneStatusuId { get; set; }

      public int NumuneninAlinisAmaciId { get; set; }

      public string NumuneStatusu { get; set; }

      public long TesisId { get; set; }

      public string Tesis { get; set; }

      public string TesisAdresi { get; set; }

      public string TesisYeri { get; set; }

      public bool FbsdeYok { get; set; }

      /// <summary>
      /// Ucret is a string, so any numeric handling of it happens outside this class.
      /// </summary>
      public string Ucret { get; set; }

      public string LaboratuvarPersoneliUid { get; set; }

      public string Diger { get; set; }

      /// <summary>
      /// The three dates are non-nullable, so an unset one reads as DateTime.MinValue.
      /// </summary>
      public DateTime TeslimAlmaTarihi { get; set; }

      public DateTime NumuneAlinisTarihi { get; set; }

      public DateTime LaboratuvaraUlasmaTarihi { get; set; }

      public string AnalizLaboratuvarUid { get; set; }

      public string UlasmaSekli { get; set; }

      public string Aciklama { get; set; }

      public int IlId { get; set; }

      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
