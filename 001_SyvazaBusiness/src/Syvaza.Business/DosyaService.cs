/*
 * Adds, lists and fetches file records through DosyaRepository and wraps each result in a
 * DosyaResponse whose Status tells the caller the outcome. Every method validates the request
 * first and returns InvalidRequest without touching the repository when validation fails.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public class DosyaService : IDosyaService
    {
        private readonly DosyaRepository _dosyaRepository;

        public DosyaService(DosyaRepository dosyaRepository)
        {
            _dosyaRepository = dosyaRepository;
        }

        public DosyaResponse AddDosya(DosyaRequest request)
        {
            var response = new DosyaResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var item = request.MapRequest();

            // The mapped entity is inserted along with the request's Guncelleyen, and nothing is
            // stored until SaveChanges runs.
            _dosyaRepository.Insert(item, request.Guncelleyen);

            // When SaveChanges returns false the status becomes InvalidDatabase, and Item stays
            // unset.
            response.Status = _dosyaRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = item.Map();
            }
            return response;
        }

        public DosyaResponse GetDosyalar(DosyaRequest request)
        {
            var response = new DosyaResponse();

            // This method uses IsBaseNotValid, while the single-record lookup uses
            // IsBaseNotValidToManipulate.
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var items = _dosyaRepository.SelectAll();

            // Only a null result counts as NotFound; an empty set still returns Success with no
            // items.
            if (items == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in items)
            {
                response.Items.Add(item.Map());
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        public DosyaResponse GetDosya(DosyaRequest request)
        {
            var response = new DosyaResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The lookup matches on Uid alone and takes the first record found.
            var item = _dosyaRepository.SelectFirst(x => x.Uid == request.Uid);

            if (item == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = item.Map();
            response.Status = ResponseStatus.Success;

            return response;
        }
    }
}
