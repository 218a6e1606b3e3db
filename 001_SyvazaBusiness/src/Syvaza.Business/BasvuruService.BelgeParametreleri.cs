/*
 * Serves the document-parameter data of one application record, identified by BasvuruUid. It
 * offers a paged, filtered listing and an unpaged export built from the same filter chain, a
 * lookup of entries that share an MKPM, and listings of the test-instruction and
 * measurement-uncertainty files attached to a parameter. It can also soft-delete either kind of
 * file and add or delete cooperation parameters. All methods except the file deletion check the
 * request first and return early with an invalid-request result. Writes call a repository Insert,
 * Update or Delete, then SaveChanges, whose boolean becomes Success or InvalidDatabase.
 */
using System;
using System.Collections.Generic;
using Syvaza.Contract;
using Syvaza.Core.Helpers;
using Syvaza.Data;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Contract.Enumerations;
using Syvaza.Business.Mappers;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Configuration;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// Returns one page of at most 100 parameters for the application, newest Id first. Each
        /// filter is applied only when its argument is non-empty, and filters narrow the set
        /// cumulatively. The result is wrapped in Task.FromResult, so all work runs synchronously
        /// on the calling thread.
        /// </summary>
        public Task<PagedList<BasvuruBelgeParametresi>> GetBasvuruBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request, int pageNumber, string iSearchString, string iMevzuat, string iKapsam, string iParametre, string iMetotNumarasi, string iMetot)
{
	// Page numbers below 1 are clamped, so 0 or -3 both ask for the first page.
	if (pageNumber < 1)
	{
		pageNumber = 1;
	}
	MKPMResponse mkpmResponse = new MKPMResponse();
	if (request.IsBaseNotValid())
	{
		mkpmResponse.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
		// An invalid request yields an empty page with total count zero, not an exception.
		return Task.FromResult(new PagedList<BasvuruBelgeParametresi>(pageNumber, 100, 0L, new List<BasvuruBelgeParametresi>()));
	}
	// Only rows of this application that are not soft-deleted are considered.
	var items = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.BasvuruUid && x.IsDeleted == false);
	if (!string.IsNullOrEmpty(iSearchString))
	{
		// The search is case-insensitive and succeeds if any one of the five text fields contains
		// it. For example, "abc" matches a row whose Kapsam is "XABCY".
		items = items.Where(s => s.Mevzuat.ToLower().Contains(iSearchString.ToLower())
		|| s.Kapsam.ToLower().Contains(iSearchString.ToLower())
		|| s.Parametre.ToLower().Contains(iSearchString.ToLower())
		|| s.MetotAciklama.ToLower().Contains(iSearchString.ToLower())
		|| s.Metot.ToLower().Contains(iSearchString.ToLower()));
	}
	if (!string.IsNullOrEmpty(iMevzuat))
	{
		// The identifier filters use substring Contains, not equality.
		items = items.Where(s => s.MevzuatUid.Contains(iMevzuat));
	}
	if (!string.IsNullOrEmpty(iKapsam))
	{
		items = items.Where(s => s.KapsamUid.Contains(iKapsam));
	}
	if (!string.IsNullOrEmpty(iParametre))
	{
		items = items.Where(s => s.ParametreUid.Contains(iParametre));
	}
	if (!string.IsNullOrEmpty(iMetot))
	{
		items = items.Where(s => s.MetotUid.Contains(iMetot));
	}
	if (!string.IsNullOrEmpty(iMetotNumarasi))
	{
		items = items.Where(s => s.MetotUid.Contains(iMetotNumarasi));
	}
	// Materializing here ends the query, so counting and paging below run in memory over the full
	// filtered list.
	var itemList = items.ToList();
	if (itemList == null)
	{
		mkpmResponse.Status = Core.Enumerations.ResponseStatus.NotFound;
	}
	var count = (long)itemList.Count();
	// With 250 matches, 250 / 100.0 = 2.5 rounds up to 3 pages. With 0 matches the page count is
	// 0.
	var pageCount = (int)Math.Ceiling(count / 100.0);
	// A page past the end falls back to page 1 rather than returning an empty page. With 250
	// matches, page 5 returns rows 1 to 100. With zero matches every page number becomes 1 and the
	// list is empty.
	if (pageNumber > pageCount)
	{
		pageNumber = 1;
	}
	// For page 3 of 250 rows, Skip(200) leaves the final 50 rows.
	var returnList = itemList.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();
	// The reported total is the full filtered count, so callers can compute page links from it.
	return Task.FromResult(new PagedList<BasvuruBelgeParametresi>(pageNumber, 100, count, returnList));
}

        /// <summary>
        /// Applies the same filter rules as the paged listing but returns every matching row,
        /// unpaged and not re-sorted, each converted by ExportMap.
        /// </summary>
        public BelgeParametresiExportResponse GetBasvuruBelgeParametresiExcel(BasvuruYeterlikBelgeParametresiRequest request, string iSearchString, string iMevzuat, string iKapsam, string iParametre, string iMetotNumarasi, string iMetot)
        {
            var response = new BelgeParametresiExportResponse();
			if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
                    var items = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.BasvuruUid && x.IsDeleted == false);
            if (!string.IsNullOrEmpty(iSearchString))
            {
                items = items.Where(s => s.Mevzuat.ToLower().Contains(iSearchString.ToLower()) 
                || s.Kapsam.ToLower().Contains(iSearchString.ToLower()) 
                || s.Parametre.ToLower().Contains(iSearchString.ToLower()) 
                || s.MetotAciklama.ToLower().Contains(iSearchString.ToLower()) 
                || s.Metot.ToLower().Contains(iSearchString.ToLower()));
            }
            if (!string.IsNullOrEmpty(iMevzuat))
            {
                items = items.Where(s => s.MevzuatUid.Contains(iMevzuat));
            }
            if (!string.IsNullOrEmpty(iKapsam))
            {
                items = items.Where(s => s.KapsamUid.Contains(iKapsam));
            }
            if (!string.IsNullOrEmpty(iParametre))
            {
                items = items.Where(s => s.ParametreUid.Contains(iParametre));
            }
            if (!string.IsNullOrEmpty(iMetot))
            {
                items = items.Where(s => s.MetotUid.Contains(iMetot));
            }
            if (!string.IsNullOrEmpty(iMetotNumarasi))
            {
                items = items.Where(s => s.MetotUid.Contains(iMetotNumarasi));
            }
            var itemList= items.ToList();
			if (itemList == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
            }
            foreach(var mkpm in items)
            {
                response.Items.Add(BasvuruBelgeParametresiMapper.ExportMap(mkpm));
            }
            // Success is set even when no row matched, so an empty export is still a successful
            // one.
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }
		
        /// <summary>
        /// Finds other live entries of the same application that use the requested MKPM. The row
        /// whose Uid equals GuncellemeUid is excluded, so an entry being edited is not counted
        /// against itself. A Success response with empty Items means no other entry uses that MKPM.
        /// </summary>
        public BasvuruYeterlikBelgeParametresiResponse MKPMVarmi(BasvuruYeterlikBelgeParametresiRequest request)
        {
            BasvuruYeterlikBelgeParametresiResponse response = new BasvuruYeterlikBelgeParametresiResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            var belgeParams = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.BasvuruUid && x.MKPMUid == request.MKPMUid && x.Uid != request.GuncellemeUid && x.IsDeleted == false);
            if (belgeParams == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var belgeParam in belgeParams)
            {
                response.Items.Add(BasvuruBelgeParametresiMapper.Map(belgeParam));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists the test-instruction files of one parameter that are not soft-deleted, newest Id
        /// first. An empty result still returns Success.
        /// </summary>
        public BelgeParamDeneyTalimatlariResponse GetBelgeParamDeneyTalimatlariDosya(BelgeParamDeneyTalimatlariRequest request)
        {
            BelgeParamDeneyTalimatlariResponse response = new BelgeParamDeneyTalimatlariResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            var list = _belgeParamDeneyTalimatlariRepository.SelectAll(x => x.BelgeParametresiUid == request.BelgeParametresiUid && x.IsDeleted == false).OrderByDescending(x => x.Id);
            if (list == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in list)
            {
                response.Items.Add(BelgeParamDeneyTalimatlariMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }
        /// <summary>
        /// Follows the same pattern as the test-instruction listing, for the
        /// measurement-uncertainty files of one parameter.
        /// </summary>
        public BelgeParamOlcumBelirsizligiResponse GetBelgeParamOlcumBelirsizligiDosya(BelgeParamOlcumBelirsizligiRequest request)
        {
            BelgeParamOlcumBelirsizligiResponse response = new BelgeParamOlcumBelirsizligiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            var list = _belgeParamOlcumBelirsizligiRepository.SelectAll(x => x.BelgeParametresiUid == request.BelgeParametresiUid && x.IsDeleted == false).OrderByDescending(x => x.Id);
            if (list == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in list)
            {
                response.Items.Add(BelgeParamOlcumBelirsizligiMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Belge Param Dosyasını Siler
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public BelgeParamDeneyTalimatlariResponse UpdateBelgeParamDosyasi(BelgeParamDeneyTalimatlariRequest request)
        {
            BelgeParamDeneyTalimatlariResponse response = new BelgeParamDeneyTalimatlariResponse();
            // The file Uid, parameter Uid and application Uid must all match. Test-instruction
            // files are searched first, and the measurement-uncertainty files only if none is
            // found there.
            var dosya = _belgeParamDeneyTalimatlariRepository.SelectFirst(x => x.DosyaUid == request.DosyaUid && x.BelgeParametresiUid == request.BelgeParametresiUid && x.BasvuruUid == request.BasvuruUid);
            // If neither table holds the file, no branch assigns Status before the response is
            // returned.
            if (dosya == null)
            {
                var olcumRapor = _belgeParamOlcumBelirsizligiRepository.SelectFirst(x => x.DosyaUid == request.DosyaUid && x.BelgeParametresiUid == request.BelgeParametresiUid && x.BasvuruUid == request.BasvuruUid);
                if (olcumRapor != null)
                {
                    // The row is flagged IsDeleted rather than removed. This is enough to hide it
                    // from the listing methods, which filter on IsDeleted.
                    olcumRapor.IsDeleted = true;
                    _belgeParamOlcumBelirsizligiRepository.Update(olcumRapor, request.Guncelleyen);
                    response.Status = _belgeParamOlcumBelirsizligiRepository.SaveChanges() ? Core.Enumerations.ResponseStatus.Success : Core.Enumerations.ResponseStatus.InvalidDatabase;
                }
            }
            else
            {
                // This branch performs the same soft delete on the test-instruction row and saves
                // through that repository.
                dosya.IsDeleted = true;
                _belgeParamDeneyTalimatlariRepository.Update(dosya, request.Guncelleyen);
                response.Status = _belgeParamDeneyTalimatlariRepository.SaveChanges() ? Core.Enumerations.ResponseStatus.Success : Core.Enumerations.ResponseStatus.InvalidDatabase;
            }
            return response;
        }

		/// <summary>
		/// For the domestic (Yurtici) type, one row is inserted per MKPM Uid in
		/// LaboratuvarMKPMleri, each mapped with the laboratory and MKPM loaded here. Any other
		/// type inserts a single row mapped with no laboratory and no MKPM.
		/// </summary>
		public BasvuruResponse AddIsbirligiParametresi(BasvuruYeterlikIsbirligiParametresiRequest request)
		{
			var response = new BasvuruResponse();
			if (request.IsNotValid())
			{
				response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
				return response;
			}

			BasvuruIsbirligiParametresi basvuruIsbirligiParametresi;
			if (request.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value)
			{
				// A null MKPM list inserts nothing, yet the save and the reload below still run.
				if (request.LaboratuvarMKPMleri != null)
				{

					foreach (var mkpmUid in request.LaboratuvarMKPMleri)
					{
						var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
						// A missing laboratory returns NotFound, with the requested laboratory Uid
						// appended to InnerDescription.
						if (laboratuvar == null)
						{
							response.Status = Core.Enumerations.ResponseStatus.NotFound;
							response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
							return response;
						}
						var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == mkpmUid);
						// A missing MKPM stops the loop with NotFound, naming that MKPM Uid.
						if (mkpm == null)
						{
							response.Status = Core.Enumerations.ResponseStatus.NotFound;
							response.Status.InnerDescription = "MKPM Bulunamadı > " + mkpmUid;
							return response;
						}
						// request.Uid is overwritten with a new dashless GUID string before each
						// mapping call. After the loop it holds the last one generated.
						request.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
						basvuruIsbirligiParametresi = BasvuruIsbirligiParametresiMapper.MapRequest(request, null, laboratuvar, mkpm);
						_basvuruIsbirligiParametresiRepository.Insert(basvuruIsbirligiParametresi, request.Guncelleyen);
					}
				}
			}
			else
			{
				basvuruIsbirligiParametresi = BasvuruIsbirligiParametresiMapper.MapRequest(request, null, null, null);
				_basvuruIsbirligiParametresiRepository.Insert(basvuruIsbirligiParametresi, request.Guncelleyen);
			}
			// SaveChanges runs once, after every insert of this call.
			response.Status = _basvuruIsbirligiParametresiRepository.SaveChanges() ? Core.Enumerations.ResponseStatus.Success : Core.Enumerations.ResponseStatus.InvalidDatabase;
			if (!response.Status.IsSuccess)
				return response;

			// On success the method returns the application response rebuilt by GetBasvuruResponse
			// instead of the local response object.
			BasvuruRequest basvuruRequest = GetBasvuruRequest(request.BasvuruUid, request.Guncelleyen);
			BasvuruResponse basvuruResponse = GetBasvuruResponse(basvuruRequest);
			return basvuruResponse;
		}
		public BasvuruResponse DeleteIsbirligiParametresi(BasvuruYeterlikIsbirligiParametresiRequest request)
		{
			var response = new BasvuruResponse();
			if (request.IsNotValid())
			{
				response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
				return response;
			}
			// Matching on both Uid and BasvuruUid means a Uid from another application deletes
			// nothing.
			_basvuruIsbirligiParametresiRepository.Delete(x => x.Uid == request.Uid && x.BasvuruUid == request.BasvuruUid);
			response.Status = _basvuruIsbirligiParametresiRepository.SaveChanges() ? Core.Enumerations.ResponseStatus.Success : Core.Enumerations.ResponseStatus.InvalidDatabase;
			if (!response.Status.IsSuccess) return response;
			// As with adding, a successful save returns the rebuilt application response.
			return GetBasvuruResponse(GetBasvuruRequest(request.BasvuruUid, request.Guncelleyen));
		}
	}
}
