/*
 * Contract for YazismaKanali records (add, update, get one or many) and for adding and listing the
 * YazismaMesaji items sent through them.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;

namespace Syvaza.Contract
{
  public interface IYazismaService
  {
    YazismaKanaliResponse AddYazismaKanali(YazismaKanaliRequest request);
    YazismaKanaliResponse UpdateYazismaKanali(YazismaKanaliRequest request);
    YazismaKanaliResponse GetYazismaKanali(YazismaKanaliRequest request);
    YazismaKanaliResponse GetYazismaKanallari(YazismaKanaliRequest request);

    YazismaMesajiResponse AddYazismaMesaji(YazismaMesajlariRequest request);
    YazismaMesajiResponse GetYazismaMesajlari(YazismaMesajlariRequest request);

   }
}
