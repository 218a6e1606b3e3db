/*
 * Writes login log entries and lists all of them. AddLoginLog validates with IsNotValid, inserts
 * the mapped entity under Guncelleyen and returns it mapped back only after a successful commit.
 * GetLoginLoglar checks IsBaseNotValidToManipulate instead and reads every stored entry.
 */
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Business.Mappers;

namespace Syvaza.Business
{
    public class LoginLogService:ILoginLogService
    {
        private readonly LoginLogRepository _loginLogRepository;

        public LoginLogService(LoginLogRepository loginLogRepository)
        {
            _loginLogRepository = loginLogRepository;
        }

        public LoginLogResponse AddLoginLog(LoginLogRequest request)
        {
            var response = new LoginLogResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emem = LoginLogMapper.MapRequest(request, null);
            _loginLogRepository.Insert(emem, request.Guncelleyen);

            // A failed SaveChanges gives InvalidDatabase and leaves Item empty.
            response.Status = _loginLogRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = LoginLogMapper.Map(emem);
            }
            return response;
        }

        public LoginLogResponse GetLoginLoglar(LoginLogRequest request)
        {
            var response = new LoginLogResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // SelectAll is called with no filter, so every login log row is mapped into Items.
            // Nothing in the request narrows or pages the result.
            var emem = _loginLogRepository.SelectAll();
            if (emem == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var logKaydi in emem)
            {
                response.Items.Add(LoginLogMapper.Map(logKaydi));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
    }
}
