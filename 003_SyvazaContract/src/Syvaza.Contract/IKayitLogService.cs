/*
 * Declares a one-operation contract that turns a KayitLogRequest into a KayitLogResponse.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
namespace Syvaza.Contract
{
    public interface IKayitLogService
    {
        KayitLogResponse AddKayitLog(KayitLogRequest request);
    }
}
