/*
 * Contract for writing one login log entry and reading the stored entries back, each through
 * request and response models.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;

namespace Syvaza.Contract
{
  public interface ILoginLogService
    {
        LoginLogResponse AddLoginLog(LoginLogRequest request);
        LoginLogResponse GetLoginLoglar(LoginLogRequest request);
    }
}
