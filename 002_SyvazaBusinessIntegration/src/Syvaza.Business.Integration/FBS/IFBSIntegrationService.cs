/*
 * Declares the FBS integration contract: checking a user from an erisimBileti string, and looking
 * up TesisResponse data by tesis id or vergi no, each lookup with an Old variant.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;

namespace Syvaza.Business.Integration.FBS
{
    public interface IFBSIntegrationService
    {
        string ControlFBSUser(string erisimBileti);
        TesisResponse GetTesisBilgileriByTesisId(TesisRequest request);
        TesisResponse GetTesisBilgileriByVergiNo(TesisRequest request);
        TesisResponse GetTesisBilgileriByVergiNoOld(TesisRequest request);
        TesisResponse GetTesisBilgileriByTesisIdOld(TesisRequest request);
    }
}
