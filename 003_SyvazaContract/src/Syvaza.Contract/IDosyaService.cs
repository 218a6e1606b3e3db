/*
 * Declares three Dosya operations (AddDosya, GetDosyalar and GetDosya), all using one DosyaRequest
 * and DosyaResponse pair.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;

namespace Syvaza.Contract
{
    public interface IDosyaService
    {
        DosyaResponse AddDosya(DosyaRequest request);
        DosyaResponse GetDosyalar(DosyaRequest request);
        DosyaResponse GetDosya(DosyaRequest request);
    }
}
