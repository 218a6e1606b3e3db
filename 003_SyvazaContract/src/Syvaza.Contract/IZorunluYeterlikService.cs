/*
 * Declares the service contract for ZorunluYeterlik records, their atama assignments, yeterlik
 * tests and AnalizYeterlik results. Most members take a request model and return a response model.
 * AnalizKaydiOlustur is the exception, taking an ids string and a basvuruUid string directly.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;

namespace Syvaza.Contract
{
  public interface IZorunluYeterlikService
  {
    /// <summary>
    /// AddOrUptadeZorunluYeterlik combines add and update in one member; there is no separate
    /// update.
    /// </summary>
    ZorunluYeterlikResponse AddOrUptadeZorunluYeterlik(ZorunluYeterlikRequest request);
    ZorunluYeterlikResponse AddYeterlikAtamasi(ZorunluYeterlikAtamasiRequest request);
    ZorunluYeterlikResponse DeleteYeterlikAtamasi(ZorunluYeterlikAtamasiRequest request);
    AnalizYeterlikBelgeParametresiResponse GetAnalizBelgeParametresi(AnalizYeterlikBelgeParametresiRequest request);
    ZorunluYeterlikResponse GetZorunluYeterlikler(ZorunluYeterlikRequest request);
    ZorunluYeterlikResponse GetZorunluYeterlik(ZorunluYeterlikRequest request);
    ZorunluYeterlikTestiResponse AddYeterlikTesti(ZorunluYeterlikTestiRequest request);
    ZorunluYeterlikTestiResponse GetZorunluYeterlikTesti(ZorunluYeterlikTestiRequest request);
    /// <summary>
    /// ids arrives as a single string, so any splitting into separate ids happens in the
    /// implementation.
    /// </summary>
    ZorunluYeterlikResponse AnalizKaydiOlustur(string ids, string basvuruUid);
    ZorunluYeterlikLaboratuvarBilgisiResponse AnalizKaydiSec(ZorunluYeterlikLaboratuvarBilgisiRequest request);
    AnalizYeterlikResponse GetAnalizYeterlikler(AnalizYeterlikRequest request);
    AnalizYeterlikResponse GetAnalizYeterlik(AnalizYeterlikRequest request);
  }
}
