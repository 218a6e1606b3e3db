/*
 * Creates, updates and reads YazismaKanali records, and adds and lists YazismaMesaji records,
 * through injected repositories. Each method first validates the request and, on failure, returns
 * InvalidRequest without touching a repository. Writes map the request onto an entity, call Insert
 * or Update with request.Guncelleyen, then SaveChanges; the result sets Success or
 * InvalidDatabase. Lookups by Uid return NotFound or InvalidRelatedEntity when nothing matches.
 * Entities go back to callers only through the mappers, in Item or Items.
 */
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public class YazismaService : IYazismaService
    {
        /// <summary>
        /// The YazismaKanali and YazismaMesaji repositories receive writes, while the Dosya and
        /// Kullanici repositories are only queried to resolve related entities for new messages.
        /// </summary>
        private readonly YazismaKanaliRepository _yazismaKanaliRepository;
        private readonly YazismaMesajiRepository _yazismaMesajiRepository;
        private readonly DosyaRepository _dosyaRepository;
        private readonly KullaniciRepository _kullaniciRepository;


        public YazismaService(
            YazismaKanaliRepository yazismaKanaliRepository,
            YazismaMesajiRepository yazismaMesajiRepository,
            DosyaRepository dosyaRepository,
            KullaniciRepository kullaniciRepository)
        {
            _yazismaKanaliRepository = yazismaKanaliRepository;
            _yazismaMesajiRepository = yazismaMesajiRepository;
            _dosyaRepository = dosyaRepository;
            _kullaniciRepository = kullaniciRepository;
        }

        public YazismaKanaliResponse AddYazismaKanali(YazismaKanaliRequest request)
        {
            var response = new YazismaKanaliResponse();

            // Adding checks the request with IsNotValid, while update and single-item or list
            // reads use IsBaseNotValidToManipulate; what each one checks is defined on the request
            // type.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Passing null as the target makes the mapper return a fresh entity, which is the one
            // inserted and later mapped back.
            var yazismaKanali = YazismaKanaliMapper.MapRequest(request, null);
            _yazismaKanaliRepository.Insert(yazismaKanali, request.Guncelleyen);
            // If SaveChanges returns false, the status becomes InvalidDatabase and Item stays
            // unset, so callers must check Status before reading Item.
            response.Status = _yazismaKanaliRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = YazismaKanaliMapper.Map(yazismaKanali);
            }

            return response;
        }

        public YazismaKanaliResponse UpdateYazismaKanali(YazismaKanaliRequest request)
        {
            var response = new YazismaKanaliResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Matching is by Uid alone, and SelectFirst takes the first hit.
            var yazismaKanali = _yazismaKanaliRepository.SelectFirst(x => x.Uid == request.Uid);

            if (yazismaKanali == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // Here the mapper's return value is discarded, so the request values are written onto
            // the loaded entity, and that same instance is handed to Update.
            YazismaKanaliMapper.MapRequest(request, yazismaKanali);
            _yazismaKanaliRepository.Update(yazismaKanali, request.Guncelleyen);
            response.Status = _yazismaKanaliRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = YazismaKanaliMapper.Map(yazismaKanali);
            }

            return response;
        }

        public YazismaKanaliResponse GetYazismaKanali(YazismaKanaliRequest request)
        {
            var response = new YazismaKanaliResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var yazismaKanali = _yazismaKanaliRepository.SelectFirst(x => x.Uid == request.Uid);

            if (yazismaKanali == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = YazismaKanaliMapper.Map(yazismaKanali);
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// The request only gates validity: every YazismaKanali is returned, with no filter or
        /// paging, and an empty store still yields Success with no Items.
        /// </summary>
        public YazismaKanaliResponse GetYazismaKanallari(YazismaKanaliRequest request)
        {
            var response = new YazismaKanaliResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var yazismaKanallari = _yazismaKanaliRepository.SelectAll();

            foreach (var yazismaKanali in yazismaKanallari)
            {
                response.Items.Add(YazismaKanaliMapper.Map(yazismaKanali));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        public YazismaMesajiResponse AddYazismaMesaji(YazismaMesajlariRequest request)
        {
            var response = new YazismaMesajiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The file lookup runs whether or not DosyaUid is set, but a missing file is only
            // rejected when DosyaUid was given; otherwise the lookup result goes to the mapper
            // unchecked.
            var dosya = _dosyaRepository.SelectFirst(x => x.Uid == request.DosyaUid);

            if (request.DosyaUid != null)
            {
                if (dosya == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    // The missing Uid is appended to InnerDescription so the caller can see which
                    // reference failed.
                    response.Status.InnerDescription = "Dosya Bulunamadı > " + request.DosyaUid;
                    return response;
                }
            }

            // Unlike the file, a matching user is mandatory for every new message.
            var kullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.KullaniciUid);

            if (kullanici == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Kullanıcı Bulunamadı > " + request.KullaniciUid;
                return response;
            }

            // The resolved file and user entities go to the mapper so the new message is linked to
            // them, not just to their Uids.
            var yazismaMesaji = YazismaMesajiMapper.MapRequest(request, null, dosya, kullanici);
            _yazismaMesajiRepository.Insert(yazismaMesaji, request.Guncelleyen);
            response.Status = _yazismaMesajiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = YazismaMesajiMapper.Map(yazismaMesaji);
            }

            return response;
        }

        public YazismaMesajiResponse GetYazismaMesajlari(YazismaMesajlariRequest request)
        {
            var response = new YazismaMesajiResponse();

            // Listing uses the lighter IsBaseNotValid check, not the full IsNotValid that adding a
            // message requires.
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Only messages of the requested YazismaKanaliUid are returned, newest OlusturmaTarihi
            // first; for example, messages created at 10:00 and 10:05 come out as 10:05 then
            // 10:00. An unmatched channel Uid gives Success with empty Items.
            var yazismaMesajlari = _yazismaMesajiRepository.SelectAll(x => x.YazismaKanaliUid == request.YazismaKanaliUid).OrderByDescending(x => x.OlusturmaTarihi);

            foreach (var yazismaMesaji in yazismaMesajlari)
            {
                response.Items.Add(YazismaMesajiMapper.Map(yazismaMesaji));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }
    }
}
