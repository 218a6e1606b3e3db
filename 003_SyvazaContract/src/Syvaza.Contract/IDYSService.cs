/*
 * Declares two DYS operations, each mapping a DYSRequest to a DYSResponse.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;


namespace Syvaza.Contract
{
    public interface IDYSService
    {
        DYSResponse AddDYSUpdateBasvuru(DYSRequest request);
        DYSResponse GetDYS(DYSRequest request);
    }
}
