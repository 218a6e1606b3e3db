/*
 * Builds the list responses for emission records and their related data: a filtered export list,
 * source information, laboratory staff and devices, and cancellation requests. Each public method
 * first checks the request with IsBaseNotValid and returns InvalidRequest if it fails. It then
 * asks a repository for matching rows, sorts them newest Id first, maps each row into
 * response.Items and sets Success. The export method narrows one query step by step, where a zero
 * or empty argument means that filter is skipped. The staff and device methods append a second
 * repository's rows after the first set.
 */
using System;
using System.Linq;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Business.Mappers;

namespace Syvaza.Business
{
    public partial class EmisyonService : IEmisyonService
    {
        public EmisyonExportResponse GetEmisyonlarFiltreliExcel(EmisyonRequest request, string iParametre, int iEmisyonGrubu, int iOlcumNedeni, int iIl,
           int iEmisyonStatusu, string iLaboratuvar, int iTesis, int iDenetimSonucu, int iEmisyonTuru, string iBaslangicTarihi, string iBitisTarihi)
        {
            var response = new EmisyonExportResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // If request.Uid does not pass StringHelper.IsUid, the query starts from every
            // emission row; otherwise it starts only from the row whose Uid matches. Filters below
            // are added to this query and only run when it is enumerated in the final loop.
            var emisyonEntities = !StringHelper.IsUid(request.Uid) ? _emisyonRepository.SelectAll(null, false).OrderByDescending(x => x.Id) :
                _emisyonRepository.SelectAll(x => x.Uid == request.Uid, false).OrderByDescending(x => x.Id);
            // The TesisId from the request filters on TesisId, while the iTesis argument further
            // down filters on OlcumYapilacakTesisId, so the two can narrow different columns.
            if (request.TesisId != 0)
            {
                emisyonEntities =
                    emisyonEntities.Where(x => x.TesisId == request.TesisId)
                        .OrderByDescending(x => x.Id);
            }

            // Both request.IlId here and iIl below filter IlMudurluguId, so when both are nonzero
            // with different values no row can match.
            if (request.IlId != 0)
                emisyonEntities = emisyonEntities.Where(x => x.IlMudurluguId == request.IlId).OrderByDescending(x => x.Id);


            // iParametre is used as one string: a parameter row is kept when its ParametreUid
            // occurs inside it, so several uids can be passed together in one string.
            if (!string.IsNullOrEmpty(iParametre))
            {
                // Runs as its own query and loads the matching emission uids into memory with
                // ToList. The main query then keeps only emissions whose Uid is in that list.
                var emisyonBelgeParametreleriEnties = _emisyonBelgeParametresiRepository
                    .SelectAll(x => iParametre.Contains(x.ParametreUid), false).Select(x => x.EmisyonUid).ToList();

                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(x => emisyonBelgeParametreleriEnties.Contains(x.Uid));

            }

            // Each numeric filter from here on uses zero to mean "do not filter", so an id of zero
            // can never be matched explicitly.
            if (iEmisyonGrubu != 0)
                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.EmisyonGrubuId == iEmisyonGrubu);

            if (iOlcumNedeni != 0)
                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.OlcumNedeniId == iOlcumNedeni);

            if (iIl != 0)
                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.IlMudurluguId == iIl);

            if (iEmisyonStatusu != 0)
                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.EmisyonStatusuId == iEmisyonStatusu);


            // The laboratory filter is an exact string match on LaboratuvarUid. It is applied only
            // when the argument is not null or empty.
            if (!string.IsNullOrEmpty(iLaboratuvar))
                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(
                        s => s.LaboratuvarUid == iLaboratuvar);

            if (iTesis != 0)
                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.OlcumYapilacakTesisId == iTesis);

            if (iDenetimSonucu != 0)
                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.DenetimSonucuId == iDenetimSonucu);

            if (iEmisyonTuru != 0)
                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.EmisyonTuruId == iEmisyonTuru);

            #region TarihFiltre
            // The date filter picks one of three cases: both bounds present, only a start, or only
            // an end. A null or empty string counts as absent.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                // Parsing, then ToShortDateString, then parsing again drops the time of day, and
                // midnight is appended. For example, an input of 14:30 on some day becomes 00:00
                // of that day, so the whole start day is included. Both Parse and
                // ToShortDateString use the current culture, so the input must be in a format that
                // culture accepts.
                DateTime baslangicTarihi =
                    DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");

                // The end bound becomes 23:59:59 of the given day, so measurements ending later
                // that same day are still counted.
                DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");


                // With both bounds, a row must start on or after the first day and end on or
                // before the last day. Both OlcumBaslangicTarihi and OlcumBitisTarihi are checked.
                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi && s.OlcumBitisTarihi <= bitisTarihi);
            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi))
            {
                // With only a start date, just OlcumBaslangicTarihi is compared, and the end of
                // the measurement is not limited.
                var baslangicTarihi =
                    DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");

                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.OlcumBaslangicTarihi >= baslangicTarihi);
            }
            else if (!string.IsNullOrEmpty(iBitisTarihi))
            {
                // With only an end date, just OlcumBitisTarihi is compared against the end of that
                // day.
                DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");

                emisyonEntities =
                    (IOrderedQueryable<Emisyon>)emisyonEntities.Where(s => s.OlcumBitisTarihi <= bitisTarihi);
            }
            #endregion

            if (emisyonEntities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            // Enumerating here runs the combined query. EmisyonMapper.ExportMap turns each row
            // into an export item, keeping the newest-first order.
            foreach (var item in emisyonEntities)
            {
                response.Items.Add(EmisyonMapper.ExportMap(item));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        public EmisyonKaynakBilgisiResponse GetEmisyonKaynakBilgisi(EmisyonKaynakBilgisiRequest request)
        {
            var response = new EmisyonKaynakBilgisiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Returns every source information row linked to request.EmisyonUid, newest Id first.
            var emisyonEntities = _emisyonKaynakBilgisiRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid, false).OrderByDescending(x => x.Id);
            if (emisyonEntities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in emisyonEntities)
            {
                response.Items.Add(EmisyonKaynakBilgisiMapper.Map(item));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        public EmisyonLaboratuvarPersoneliResponse GetEmisyonLaboratuvarPersonelleri(
            EmisyonLaboratuvarPersoneliRequest request)
        {
            var response = new EmisyonLaboratuvarPersoneliResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Staff directly assigned to the emission are added first, matched on EmisyonUid.
            var emisyonEntities = _emisyonLaboratuvarPersoneliRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid, false).OrderByDescending(x => x.Id);
            if (emisyonEntities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in emisyonEntities)
            {
                response.Items.Add(EmisyonLaboratuvarPersoneliMapper.Map(item));
            }

            // Staff from the Isbirligi repository are matched on ReferansUid against the same
            // EmisyonUid and appended after the direct staff. Each group is sorted by its own Id,
            // so the combined list is not ordered by Id as a whole.
            var isbirligiEntities = _isbirligiLaboratuvarPersoneliRepository.SelectAll(x => x.ReferansUid == request.EmisyonUid, false).OrderByDescending(x => x.Id);
            if (isbirligiEntities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach(var item in isbirligiEntities)
            {
                // MapIsbirligi is used instead of Map because these rows come from a different
                // entity type, but they land in the same Items list.
                response.Items.Add(EmisyonLaboratuvarPersoneliMapper.MapIsbirligi(item));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        public EmisyonLaboratuvarCihaziResponse GetEmisyonLaboratuvarCihazlari(
            EmisyonLaboratuvarCihaziRequest request)
        {
            var response = new EmisyonLaboratuvarCihaziResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Works like the staff lookup: devices linked by EmisyonUid come first, then Isbirligi
            // devices found by ReferansUid.
            var emisyonEntities = _emisyonLaboratuvarCihaziRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid, false).OrderByDescending(x => x.Id);
            if (emisyonEntities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in emisyonEntities)
            {
                response.Items.Add(EmisyonLaboratuvarCihaziMapper.Map(item));
            }

            var isbirligiEntities = _isbirligiLaboratuvarCihaziRepository.SelectAll(x => x.ReferansUid == request.EmisyonUid, false).OrderByDescending(x => x.Id);
            if (isbirligiEntities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in isbirligiEntities)
            {
                response.Items.Add(EmisyonLaboratuvarCihaziMapper.MapIsbirligi(item));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        public OlcumKaydiIptalBasvurusuResponse GetOlcumKaydiIptalBasvurusu(OlcumKaydiIptalBasvurusuRequest request)
        {
            // Forwards the request unchanged to GetOlcumKaydiIptalBasvurusuResponse and returns
            // its result as is.
            return GetOlcumKaydiIptalBasvurusuResponse(request);
        }

        public OlcumKaydiIptalBasvurusuResponse GetOlcumKaydiIptalBasvurulari(OlcumKaydiIptalBasvurusuRequest request)
        {
            var response = new OlcumKaydiIptalBasvurusuResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // When LaboratuvarUid fails StringHelper.IsUid, cancellation requests from all
            // laboratories are listed; otherwise only those of that laboratory.
            var emisyonEntities = !StringHelper.IsUid(request.LaboratuvarUid) ? _olcumKaydiIptalBasvurusuRepository.SelectAll(null, false)
                  .OrderByDescending(x => x.Id) : _olcumKaydiIptalBasvurusuRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid, false)
                  .OrderByDescending(x => x.Id);

            // A nonzero IlId also restricts the list to that provincial directorate; zero leaves
            // it unrestricted.
            if (request.IlId != 0)
            {
                emisyonEntities =
                    emisyonEntities.Where(x => x.IlMudurluguId == request.IlId)
                        .OrderByDescending(x => x.Id);
            }

            if (emisyonEntities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in emisyonEntities)
            {
                response.Items.Add(OlcumKaydiIptalBasvurusuMapper.Map(item));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        public EmisyonLaboratuvarPersoneliResponse GetEmisyonPersonelleri(
            EmisyonLaboratuvarPersoneliRequest request)
        {
            var response = new EmisyonLaboratuvarPersoneliResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Unlike GetEmisyonLaboratuvarPersonelleri, this matches on request.Uid rather than
            // request.EmisyonUid. It returns only the directly assigned staff, without Isbirligi
            // entries.
            var emisyonEntities = _emisyonLaboratuvarPersoneliRepository.SelectAll(x => x.EmisyonUid == request.Uid, false).OrderByDescending(x => x.Id);
            if (emisyonEntities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in emisyonEntities)
            {
                response.Items.Add(EmisyonLaboratuvarPersoneliMapper.Map(item));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

    }
}
