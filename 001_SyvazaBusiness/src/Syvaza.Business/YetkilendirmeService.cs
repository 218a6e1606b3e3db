/*
 * Decides whether a user may perform an action by checking their group memberships against Yetki
 * rows. The user id is taken from request.Guncelleyen, and a group grants the right when a Yetki
 * row has its GrupId and the requested type and action ids. YetkiKontrol answers with a bool, and
 * YetkiKontrolView returns the matching Yetki mapped into a response.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Repository;
using System.Linq;

namespace Syvaza.Business
{
    public class YetkilendirmeService : IYetkilendirmeService
    {
        private readonly GrupKullanicilariRepository _grupKullanicilariRepository;
        private readonly YetkiRepository _yetkiRepository;

        public YetkilendirmeService(GrupKullanicilariRepository grupKullanicilariRepository, YetkiRepository yetkiRepository)
        {
            _grupKullanicilariRepository = grupKullanicilariRepository;
            _yetkiRepository = yetkiRepository;
        }

        /// <summary>
        /// An invalid request returns false, the same answer as a denied permission, and the loop
        /// stops at the first group that grants it.
        /// </summary>
        public bool YetkiKontrol(YetkiKontrolRequest request)
        {
            if (request.IsNotValid())
                return false;

            var gruplarKullanicilari = _grupKullanicilariRepository.SelectAll(x => x.KullaniciId == request.Guncelleyen);

            foreach (var grup in gruplarKullanicilari)
            {
                // One Any query is issued per membership, so a user in three groups can cause up
                // to three queries.
                var yetki = _yetkiRepository.Any(x => x.GrupId == grup.GrupId && x.YetkiTuruId == request.YetkiTuru.Value && x.YetkiEylemiId == request.YetkiEylemi.Value);

                if (yetki == true)
                {
                    return true;
                }
            }

            return false;
        }
        public YetkiResponse YetkiKontrolView(YetkiRequest request)
        {
            var response = new YetkiResponse();

            if (request.IsNotValidCheck())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var gruplarKullanicilari = _grupKullanicilariRepository.SelectAll(x => x.KullaniciId == request.Guncelleyen);

            if(gruplarKullanicilari == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // If no group matches, dto stays null and the response is still Success, so callers
            // tell denial apart from a grant by a null Item.
            Contract.Models.Dto.YetkiDto dto = null;

            // The loop does not stop at a match, so when groups A and B both match in that order,
            // B's Yetki record is the one returned.
            foreach (var grup in gruplarKullanicilari)
            {
                var yetki = _yetkiRepository.SelectFirst(x => x.GrupId == grup.GrupId && x.YetkiTuruId == request.YetkiTuruId && x.YetkiEylemiId == request.YetkiEylemiId);

                if (yetki != null)
                {
                    dto = YetkiMapper.Map(yetki);
                }
            }
            
            response.Item = dto;
            response.Status = ResponseStatus.Success;

            return response;
        }
    }
}
