/*
 * Deletes a draft application together with its child rows, deletes single child rows by their own
 * Uid, and reads applications, including a filtered list paged in memory. Every method starts from
 * an empty response and returns InvalidRequest when the request fails validation. Otherwise it
 * works through the repository fields shared across this partial class. Delete methods call Delete
 * and then SaveChanges, and the save result decides the status. For a whole application, a failed
 * or refused delete throws DeleteBasvuruException instead of returning a status.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Exceptions;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Repository;
using Syvaza.Data.Entity;
using System;
using System.Linq;
using System.Threading.Tasks;


namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// There are four outcomes: InvalidRequest for a bad request, NotFound when no row has the
        /// Uid, Success after a draft of a listed type is saved, and DeleteBasvuruException in
        /// every other case. That exception covers a non-draft status, an unlisted type and a save
        /// that returns false.
        /// </summary>
        public BasvuruResponse DeleteBasvuru(BasvuruRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }


            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);

            if (basvuru == null)
            {
                response.Status = ResponseStatus.NotFound;

                return response;
            }

            // Only applications still in Taslak status may be deleted. Any other status skips this
            // block and reaches the throw at the end.
            if (basvuru.StatuId == Contract.Enumerations.BasvuruStatusu.Taslak.Value)
            {
                // The child rows are matched on BasvuruUid and removed before the parent row,
                // which is matched on its own Uid.
                _basvuruLaboratuvarDosyasiRepository.Delete(x => x.BasvuruUid == request.Uid);
                _basvuruBelgeParametresiRepository.Delete(x => x.BasvuruUid == request.Uid);
                _basvuruIsbirligiParametresiRepository.Delete(x => x.BasvuruUid == request.Uid);
                _basvuruLaboratuvarPersoneliRepository.Delete(x => x.BasvuruUid == request.Uid);
                _basvuruLaboratuvarCihaziRepository.Delete(x => x.BasvuruUid == request.Uid);
                _basvuruRepository.Delete(x => x.Uid == request.Uid);

                // The type check runs after the Delete calls have been issued. For a type not in
                // this list, SaveChanges is not called here, and the method throws at the end.
                if (basvuru.TipId == Contract.Enumerations.BasvuruTipi.Yeterlik.Value ||
                    basvuru.TipId == Contract.Enumerations.BasvuruTipi.BelgeYenileme.Value ||
                    basvuru.TipId == Contract.Enumerations.BasvuruTipi.KapsamGenisletmeDaraltma.Value ||
                    basvuru.TipId == Contract.Enumerations.BasvuruTipi.AdresDegisikligi.Value ||
                    basvuru.TipId == Contract.Enumerations.BasvuruTipi.UnvanDegisikligi.Value ||
                    basvuru.TipId == Contract.Enumerations.BasvuruTipi.BelgeAski.Value ||
                    basvuru.TipId == Contract.Enumerations.BasvuruTipi.KapsamAski.Value ||
                    basvuru.TipId == Contract.Enumerations.BasvuruTipi.BelgeIptal.Value)
                {
                    // SaveChanges is called only on the application repository, after all six
                    // Delete calls.
                    if (_basvuruRepository.SaveChanges())
                    {
                        response.Status = ResponseStatus.Success;
                        return response;
                    }
                    else
                    {
                        throw new DeleteBasvuruException(request.Uid);
                    }
                }
            }

            // Reached for a non-draft application or a draft whose TipId is not in the list above.
            throw new DeleteBasvuruException(request.Uid);

        }

        /// <summary>
        /// Removes one laboratory file row matched on its own Uid, not on the parent application's
        /// Uid. A failed save gives InvalidDatabase rather than an exception.
        /// </summary>
        public BasvuruYeterlikLaboratuvarDosyalariResponse DeleteBasvuruLaboratuvarDosyasi(
            BasvuruYeterlikLaboratuvarDosyasiRequest request)
        {
            var response = new BasvuruYeterlikLaboratuvarDosyalariResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _basvuruLaboratuvarDosyasiRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _basvuruLaboratuvarDosyasiRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            return response;
        }

        /// <summary>
        /// Follows the same single-row pattern for a cooperation parameter. It deletes by the row's
        /// Uid and maps the SaveChanges result to Success or InvalidDatabase.
        /// </summary>
        public BasvuruYeterlikIsBirligiParametreleriResponse DeleteBasvuruIsbirligiParametresi(
            BasvuruYeterlikIsbirligiParametresiRequest request)
        {
            var response = new BasvuruYeterlikIsBirligiParametreleriResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _basvuruIsbirligiParametresiRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _basvuruIsbirligiParametresiRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            return response;
        }

        /// <summary>
        /// Follows the same single-row pattern for a laboratory staff row.
        /// </summary>
        public BasvuruYeterlikPersonelListesiResponse DeleteBasvuruLaboratuvarPersoneli(
            BasvuruYeterlikLaboratuvarPersoneliRequest request)
        {
            var response = new BasvuruYeterlikPersonelListesiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _basvuruLaboratuvarPersoneliRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _basvuruLaboratuvarPersoneliRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            return response;
        }

        /// <summary>
        /// Follows the same single-row pattern for a laboratory device row.
        /// </summary>
        public BasvuruYeterlikLaboratuvarCihaziResponse DeleteBasvuruLaboratuvarCihazi(
            BasvuruYeterlikLaboratuvarCihaziRequest request)
        {
            var response = new BasvuruYeterlikLaboratuvarCihaziResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _basvuruLaboratuvarCihaziRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _basvuruLaboratuvarCihaziRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            return response;
        }

        public BasvuruResponse GetBasvuru(BasvuruRequest request)
        {
            return GetBasvuruResponse(request);
        }

        public BasvuruYeterlikBelgeParametresiResponse GetBasvuruBelgeParametresi(
            BasvuruYeterlikBelgeParametresiRequest request)
        {
            return GetBasvuruBelgeParametresiResponse(request);
        }

        /// <summary>
        /// Uses the lighter IsBaseNotValid check and lists every active Yeterlik-type application,
        /// newest Id first. An empty result still gives Success with no items, because the null
        /// check only catches SelectAll itself returning null.
        /// </summary>
        public BasvuruResponse GetBasvuruYeterlik(BasvuruRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var basvurular = _basvuruRepository.SelectAll(x => x.Aktif && x.TipId == (int)BasvuruTipi.Yeterlik).OrderByDescending(x => x.Id);

            if (basvurular == null)
            {
                response.Status = ResponseStatus.NotFound;

                return response;
            }

            foreach (var basvuru in basvurular)
            {
                response.Items.Add(BasvuruMapper.Map(basvuru));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        /// <summary>
        /// Works like GetBasvuruYeterlik but also drops applications whose status is Onaylandi or
        /// IptalEdildi.
        /// </summary>
        public BasvuruResponse GetBasvuruAdayLaboratuvar(BasvuruRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var basvurular = _basvuruRepository.SelectAll(x => x.Aktif && x.TipId == (int)BasvuruTipi.Yeterlik && x.StatuId != BasvuruStatusu.Onaylandi.Value && x.StatuId != BasvuruStatusu.IptalEdildi.Value).OrderByDescending(x => x.Id);

            if (basvurular == null)
            {
                response.Status = ResponseStatus.NotFound;

                return response;
            }

            foreach (var basvuru in basvurular)
            {
                response.Items.Add(BasvuruMapper.Map(basvuru));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }


        /// <summary>
        /// Builds one filter chain, loads every matching row, then sorts by Id descending and cuts
        /// a page of 100 in memory. Every string filter is ignored when null or empty, and each int
        /// filter is ignored when 0. The result is wrapped in an already completed Task, so no work
        /// runs asynchronously.
        /// </summary>
        public Task<PagedList<Basvuru>> GetBasvurular(BasvuruRequest request, int pageNumber, string iDosyaSorumlusu, string iLaboratuvar, string iAdayLaboratuvar, string iBaslangicTarihi, string iBitisTarihi, int iBasvuruTipi, int iBasvuruStatusu)
        {
            // A page number below 1 is treated as the first page.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }

            var response = new BasvuruResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<Basvuru>(pageNumber, 100, 0, Enumerable.Empty<Basvuru>().ToList()));
            }

            // The starting query orders by BasvuruTarihi, but a non-zero TesisId replaces it with
            // a facility-filtered query. Both orderings are overridden later by the in-memory sort
            // on Id.
            IQueryable<Basvuru> basvurular = _basvuruRepository.SelectAll().OrderByDescending(x => x.BasvuruTarihi);
            if (request.TesisId != 0)
            {
                basvurular = _basvuruRepository.SelectAll(x => x.TesisId == request.TesisId).OrderByDescending(x => x.Id);
            }
            if (!string.IsNullOrEmpty(iDosyaSorumlusu))
            {
                basvurular = basvurular.Where(x => x.DosyaSorumlusuUid == iDosyaSorumlusu);
            }
            if (!string.IsNullOrEmpty(iLaboratuvar))
            {
                basvurular = basvurular.Where(s => s.LaboratuvarAdi == iLaboratuvar);
            }
            if (!string.IsNullOrEmpty(iAdayLaboratuvar))
            {
                basvurular = basvurular.Where(s => s.LaboratuvarUid == iAdayLaboratuvar);
            }
            // When both dates are given, the range is inclusive from 00:00:00 on the start day to
            // 23:59:59 on the end day. When only one date is given, only that side is bounded.
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // read.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                // The round trip through ToShortDateString drops the time of day, so a start value
                // carrying 14:30 becomes midnight of the same day.
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");

                basvurular = basvurular.Where(s => s.BasvuruTarihi >= baslangicTarihi && s.BasvuruTarihi <= bitisTarihi);
            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi)) // Sorguda tarih yoksa tüm kayıtlar listeleniyor
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                basvurular = basvurular.Where(s => s.BasvuruTarihi >= baslangicTarihi);
            }
            else if (!string.IsNullOrEmpty(iBitisTarihi))
            {
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                basvurular = basvurular.Where(s => s.BasvuruTarihi <= bitisTarihi);
            }

            if (iBasvuruTipi != 0)
            {
                basvurular = basvurular.Where(s => s.TipId == iBasvuruTipi);
            }
            if (iBasvuruStatusu != 0)
            {
                basvurular = basvurular.Where(s => s.StatuId == iBasvuruStatusu);
            }
            if (basvurular == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            // Materialises every filtered row, so counting and paging below happen in memory
            // rather than in the query.
            var pagedBasvuru = basvurular.ToList();
            if (pagedBasvuru == null)
            {
                response.Status = ResponseStatus.NotFound;
            }


            var totalItemCount = pagedBasvuru.Count();
            // For example, 250 rows give Math.Ceiling(2.5) = 3 pages, and page 3 skips 200 and
            // takes the last 50. A request for page 4 falls back to page 1. With 0 rows, pageCount
            // is 0, so any page becomes 1 and the page is empty.
            var pageCount = (int)Math.Ceiling(totalItemCount / 100.0);
            if (pageNumber > pageCount) { pageNumber = 1; }
            pagedBasvuru = pagedBasvuru.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            // Passes the page number actually used, the fixed page size 100, the total before
            // paging, and the rows of this page.
            return Task.FromResult(new PagedList<Basvuru>(pageNumber, 100, totalItemCount, pagedBasvuru));
        }
    }
}
