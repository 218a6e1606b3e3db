/*
 * Validates a KayitLog request with IsNotValid, maps it to an entity, inserts and commits it under
 * Guncelleyen, and returns the stored entity mapped back when the save succeeds.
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
    public class KayitLogService:IKayitLogService
    {
        private readonly KayitLogRepository _kayitLogRepository;

        public KayitLogService(KayitLogRepository kayitLogRepository)
        {
            _kayitLogRepository = kayitLogRepository;
        }

        public KayitLogResponse AddKayitLog(KayitLogRequest request)
        {
            var response = new KayitLogResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emem = KayitLogMapper.MapRequest(request, null);
            _kayitLogRepository.Insert(emem, request.Guncelleyen);

            // When SaveChanges returns false, the status becomes InvalidDatabase and Item stays
            // unset. Item is filled only after a successful commit, from the same entity instance
            // that was inserted.
            response.Status = _kayitLogRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = KayitLogMapper.Map(emem);
            }
            return response;
        }
    }
}
