/*
 * Declares two lookups, GetIller and GetIlceler, each with its own request and response pair.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;

namespace Syvaza.Contract
{
    public interface IDataService
    {
        IlResponse GetIller(IlRequest request);
        IlceResponse GetIlceler(IlceRequest request);
    }
}
