/*
 * Creates and reads DYS data tied to a Basvuru (application) record. AddDYSUpdateBasvuru inserts a
 * DYS entity built from the request and the file-responsible user, then moves the linked
 * application to the BelgeOnaySureci status. GetDYS writes no data: it copies fields from the
 * application and the user into the request and maps that request to the response. Both methods
 * stop with InvalidRequest when base validation fails, and with NotFound when a lookup finds no
 * row.
 */
using Syvaza.Contract;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Business.Mappers;
using Syvaza.Contract.Enumerations;

namespace Syvaza.Business
{
    public class DYSService : IDYSService
    {
        private readonly DYSRepository _dysRepository;
        private readonly BasvuruRepository _basvuruRepository;
        private readonly KullaniciRepository _kullaniciRepository;
        public DYSService(DYSRepository dysRepository, BasvuruRepository basvuruRepository, KullaniciRepository kullaniciRepository)
        {
            _dysRepository = dysRepository;
            _basvuruRepository = basvuruRepository;
            _kullaniciRepository = kullaniciRepository;
        }
        public DYSResponse AddDYSUpdateBasvuru(DYSRequest request)
        {
            var response = new DYSResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emem = DYSMapper.MapRequest(request, null, _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid));
            _dysRepository.Insert(emem, request.Guncelleyen);

            // The DYS row is committed here, before the application is looked up. So a later
            // NotFound or failed second save still leaves the new row stored.
            response.Status = _dysRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                // Item is filled from the saved entity before the status change. It stays set even
                // when the steps below return NotFound or InvalidDatabase.
                response.Item = DYSMapper.Map(emem);
                var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.BasvuruUid);
                if(basvuru == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    return response;
                }
                // The display name and the numeric id come from the same status, so both fields
                // describe the same state.
                basvuru.Statu = BasvuruStatusu.BelgeOnaySureci.DisplayName;
                basvuru.StatuId = BasvuruStatusu.BelgeOnaySureci.Value;
                BasvuruMapper.Map(basvuru);
                _basvuruRepository.Update(basvuru, request.Guncelleyen);
                // This replaces the Success from the first save, so the final status reflects the
                // application update.
                response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            }
            return response;
        }

        public DYSResponse GetDYS(DYSRequest request)
        {
            var response = new DYSResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.BasvuruUid);
            if (basvuru == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // This changes the caller's request object in place. The mapper below reads these
            // filled-in fields instead of fetching them again.
            request.BelgeNumarasi = basvuru.BelgeNumarasi;
            request.Laboratuvar = basvuru.LaboratuvarAdi;

            var kullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            if(kullanici == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            request.DosyaSorumlusu = kullanici.Ad;

            response.Item = DYSMapper.Map(request);
            response.Status = ResponseStatus.Success;

            return response;
        }
    }
}
