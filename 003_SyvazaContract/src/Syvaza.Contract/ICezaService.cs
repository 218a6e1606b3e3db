/*
 * Declares the Ceza contract as three request and response families (Konusu, Turu and Basvurusu),
 * plus lookups that reuse the Denetim response types also returned by IDenetimService. Every
 * member is synchronous.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;

namespace Syvaza.Contract
{
    public interface ICezaService
    {
        CezaKonusuResponse AddCezaKonusu(CezaKonusuRequest request);
        CezaKonusuResponse UpdateCezaKonusu(CezaKonusuRequest request);
        CezaKonusuResponse DeleteCezaKonusu(CezaKonusuRequest request);
        CezaKonusuResponse GetCezaKonusu(CezaKonusuRequest request);
        CezaKonusuResponse GetCezaKonulari(CezaKonusuRequest request);

        CezaTuruResponse AddCezaTuru(CezaTuruRequest request);
        CezaTuruResponse UpdateCezaTuru(CezaTuruRequest request);
        CezaTuruResponse DeleteCezaTuru(CezaTuruRequest request);
        CezaTuruResponse GetCezaTuru(CezaTuruRequest request);
        CezaTuruResponse GetCezaTurleri(CezaTuruRequest request);

        /// <summary>
        /// AddOrUpdateCezaBasvurusu and UpdateCezaBasvurusu are both declared and take the same
        /// CezaBasvurusuRequest, so an update can be requested through either member.
        /// </summary>
        CezaBasvurusuResponse AddOrUpdateCezaBasvurusu(CezaBasvurusuRequest request);

        CezaBasvurusuResponse UpdateCezaBasvurusu(CezaBasvurusuRequest request);
        CezaBasvurusuResponse DeleteCezaBasvurusu(CezaBasvurusuRequest request);
        CezaBasvurusuResponse GetCezaBasvurusu(CezaBasvurusuRequest request);
        CezaBasvurusuResponse GetCezaBasvurulari(CezaBasvurusuRequest request);

        /// <summary>
        /// The only member that takes raw string identifiers, laboratuvarUid and cezaPuaniUid,
        /// instead of a request model; it returns the same CezaIslemPuaniResponse as
        /// GetCezaBasvurusuPuani.
        /// </summary>
        CezaIslemPuaniResponse CezaBasvurusuKontrol(string laboratuvarUid, string cezaPuaniUid);
        CezaIslemPuaniResponse GetCezaBasvurusuPuani(CezaIslemPuaniRequest request);

        DenetimResponse GetDenetimForCezaBasvurusu(DenetimRequest request);

        DenetimBulgusuResponse GetDenetimForCezaPuani(DenetimBulgusuRequest request);
    }
}
