/*
 * Runs create, read, update, delete and lookup operations for Mevzuat, Kapsam, Parametre and Metot
 * records, and for MKPM rows that each link one record of all four kinds. Most public methods
 * follow one pattern: check the request with IsNotValid, IsBaseNotValid or
 * IsBaseNotValidToManipulate, return InvalidRequest early on failure, call a repository, map
 * entities to DTOs with the matching mapper, and set Status. Writes stage an entity with Insert or
 * Update, passing request.Guncelleyen, and the boolean from SaveChanges picks Success or
 * InvalidDatabase. The MKPM rows also drive cascading lookups: a Mevzuat Uid gives its Kapsam
 * records, a Kapsam Uid gives its Parametre records, and a Parametre Uid gives its Metot records.
 * The filtered list and search methods return PagedList, PagedKeyValue or a KeyValue list instead
 * of a response object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    /// <summary>
    /// Holds one repository per record kind. The MKPM repository is also read by the Kapsam,
    /// Parametre and Metot lookup methods, so those sections depend on the link rows as well as on
    /// their own tables.
    /// </summary>
    public class MKPMService : IMKPMService
    {
        /// <summary>
        /// All five repositories are injected once and shared by every method. AddMKPM reads four
        /// of them in a single call before it writes through the fifth.
        /// </summary>
        private readonly MevzuatRepository _mevzuatRepository;
        private readonly KapsamRepository _kapsamRepository;
        private readonly ParametreRepository _parametreRepository;
        private readonly MetotRepository _metotRepository;
        private readonly MKPMRepository _mkpmRepository;

        public MKPMService(MevzuatRepository mevzuatRepository, KapsamRepository kapsamRepository, ParametreRepository parametreRepository, MetotRepository metotRepository, MKPMRepository mkpmRepository)
        {
            _mevzuatRepository = mevzuatRepository;
            _kapsamRepository = kapsamRepository;
            _parametreRepository = parametreRepository;
            _metotRepository = metotRepository;
            _mkpmRepository = mkpmRepository;
        }

        /******************** MEVZUAT IŞLEMLERI *********************/
        #region Mevzuat

        public MevzuatResponse AddMevzuat(MevzuatRequest request)
        {
            MevzuatResponse response = new MevzuatResponse();
            // Create methods use the full IsNotValid check. Methods that act on one existing row
            // by Uid use IsBaseNotValidToManipulate, and the list methods use the lighter
            // IsBaseNotValid.
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The one-argument MapRequest builds a new entity from the request. That same object
            // is inserted and, after a successful save, mapped back into the response.
            var result = MevzuatMapper.MapRequest(request);
            // The entity is staged together with request.Guncelleyen. The outcome is known only
            // from the boolean SaveChanges returns on the next line.
            _mevzuatRepository.Insert(result, request.Guncelleyen);
            response.Status = _mevzuatRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            // Item is filled only when the save succeeded, so an InvalidDatabase response carries
            // no Item.
            if (response.Status.IsSuccess)
                response.Item = MevzuatMapper.Map(result);
            return response;
        }

        public MevzuatResponse UpdateMevzuat(MevzuatRequest request)
        {
            MevzuatResponse response = new MevzuatResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The stored row is loaded by Uid first. A Uid that matches nothing ends with NotFound
            // before any write is attempted.
            var dbItem = _mevzuatRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            // The two-argument MapRequest copies the request fields onto the loaded dbItem in
            // place instead of creating a new entity. That same instance is then passed to Update.
            MevzuatMapper.MapRequest(request, dbItem);
            _mevzuatRepository.Update(dbItem, request.Guncelleyen);
            response.Status = _mevzuatRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
                response.Item = MevzuatMapper.Map(dbItem);
            return response;
        }

        public MevzuatResponse DeleteMevzuat(MevzuatRequest request)
        {
            MevzuatResponse response = new MevzuatResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The delete is issued by predicate without loading the row first, so this method
            // never returns NotFound. The status depends only on what SaveChanges returns.
            _mevzuatRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _mevzuatRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            return response;
        }

        public MevzuatResponse GetMevzuat(MevzuatRequest request)
        {
            MevzuatResponse response = new MevzuatResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // This is a read-only lookup by Uid: it returns NotFound when no row matches, and
            // otherwise a single mapped Item with Success.
            var dbItem = _mevzuatRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            response.Item = MevzuatMapper.Map(dbItem);
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public MevzuatResponse GetMevzuatlar(MevzuatRequest request)
        {
            MevzuatResponse response = new MevzuatResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Unlike the Kapsam, Parametre and Metot list methods, this one does not look at
            // request.Uid and always selects every row.
            var dbItems = _mevzuatRepository.SelectAll();
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            // Each entity is mapped and appended to response.Items. An empty table therefore
            // yields Success with an empty Items list.
            foreach (var item in dbItems)
            {
                response.Items.Add(MevzuatMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public MevzuatResponse MevzuatVarmi(MevzuatRequest request)
        {
            MevzuatResponse response = new MevzuatResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // This is a duplicate-name check. It matches rows with the same Ad but a different
            // Uid, so a record being edited never matches itself. For example, when editing record
            // A named "X" while record B is also named "X", only B is returned. Status is Success
            // whether or not anything matched, so the answer is carried by Items.
            var dbItems = _mevzuatRepository.SelectAll(x => x.Ad == request.Ad && x.Uid != request.Uid);
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(MevzuatMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        #endregion

        /******************** KAPSAM IŞLEMLERI *********************/
        #region Kapsam

        public KapsamResponse AddKapsam(KapsamRequest request)
        {
            KapsamResponse response = new KapsamResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Same create flow as AddMevzuat, using KapsamMapper and the Kapsam repository.
            var result = KapsamMapper.MapRequest(request);
            _kapsamRepository.Insert(result, request.Guncelleyen);
            response.Status = _kapsamRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
                response.Item = KapsamMapper.Map(result);
            return response;
        }

        public KapsamResponse UpdateKapsam(KapsamRequest request)
        {
            KapsamResponse response = new KapsamResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Same update flow as UpdateMevzuat: the load by Uid decides NotFound, and
            // KapsamMapper.MapRequest then edits the loaded row in place.
            var dbItem = _kapsamRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            KapsamMapper.MapRequest(request, dbItem);
            _kapsamRepository.Update(dbItem, request.Guncelleyen);
            response.Status = _kapsamRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
                response.Item = KapsamMapper.Map(dbItem);
            return response;
        }

        public KapsamResponse DeleteKapsam(KapsamRequest request)
        {
            KapsamResponse response = new KapsamResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The delete is by predicate, so an unknown Uid does not produce NotFound here either.
            _kapsamRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _kapsamRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            return response;
        }

        public KapsamResponse GetKapsam(KapsamRequest request)
        {
            KapsamResponse response = new KapsamResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Single lookup by Uid. NotFound is returned when nothing matches.
            var dbItem = _kapsamRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            response.Item = KapsamMapper.Map(dbItem);
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public KapsamResponse GetKapsamlar(KapsamRequest request)
        {
            KapsamResponse response = new KapsamResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // When request.Uid passes IsUid, the list is narrowed to that one row. Otherwise every
            // Kapsam row is returned.
            var dbItems = request.Uid.IsUid() ? _kapsamRepository.SelectAll(x => x.Uid == request.Uid) : _kapsamRepository.SelectAll();
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(KapsamMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public KapsamResponse GetMKPMKapsamlar(KapsamRequest request)
        {
            KapsamResponse response = new KapsamResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Reads the MKPM link rows whose MevzuatUid equals request.Uid, keeps their distinct
            // KapsamUid values, and then loads those Kapsam rows. For example, links (M1,K1),
            // (M1,K1) and (M1,K2) give the ids K1 and K2, and therefore two Kapsam items.
            var kapsamIds = _mkpmRepository.SelectAll(x => x.MevzuatUid == request.Uid).Select(x => x.KapsamUid).Distinct().ToList();
            // Contains on the id list selects every Kapsam whose Uid appears in the link rows. A
            // Mevzuat with no links yields an empty id list and an empty Items list with Success.
            var dbItems = _kapsamRepository.SelectAll(x => kapsamIds.Contains(x.Uid)).ToList();
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(KapsamMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public KapsamResponse KapsamVarmi(KapsamRequest request)
        {
            KapsamResponse response = new KapsamResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Duplicate-name check as in MevzuatVarmi: same Ad, different Uid.
            var dbItems = _kapsamRepository.SelectAll(x => x.Ad == request.Ad && x.Uid != request.Uid);
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(KapsamMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        #endregion

        /******************** PARAMETRE IŞLEMLERI *********************/
        #region Parametre

        public ParametreResponse AddParametre(ParametreRequest request)
        {
            ParametreResponse response = new ParametreResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The default Metot is looked up by LaboratuvarVarsayilanMetoduUid before mapping. If
            // that Uid matches nothing, the mapper receives null and the insert still goes ahead.
            var metot = _metotRepository.SelectFirst(x => x.Uid == request.LaboratuvarVarsayilanMetoduUid);
            // No existing entity is passed. The object the mapper returns is the one inserted and
            // later mapped into Item.
            var result = ParametreMapper.MapRequest(request, null, metot);
            _parametreRepository.Insert(result, request.Guncelleyen);
            response.Status = _parametreRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
                response.Item = ParametreMapper.Map(result);
            return response;
        }

        public ParametreResponse UpdateParametre(ParametreRequest request)
        {
            ParametreResponse response = new ParametreResponse();
            // This update checks the request with IsBaseNotValid, whereas the other update methods
            // use IsBaseNotValidToManipulate.
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The Metot lookup runs before the existence check of the Parametre row, so it happens
            // even when the method then returns NotFound.
            var metot = _metotRepository.SelectFirst(x => x.Uid == request.LaboratuvarVarsayilanMetoduUid);
            var dbItem = _parametreRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            // The loaded row and the resolved Metot, which may be null, are both handed to the
            // mapper, which edits dbItem in place.
            ParametreMapper.MapRequest(request, dbItem, metot);
            _parametreRepository.Update(dbItem, request.Guncelleyen);
            response.Status = _parametreRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
                response.Item = ParametreMapper.Map(dbItem);
            return response;
        }

        public ParametreResponse DeleteParametre(ParametreRequest request)
        {
            ParametreResponse response = new ParametreResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The delete is by predicate, with no NotFound case.
            _parametreRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _parametreRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            return response;
        }

        public ParametreResponse GetParametre(ParametreRequest request)
        {
            ParametreResponse response = new ParametreResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            var dbItem = _parametreRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            response.Item = ParametreMapper.Map(dbItem);
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public ParametreResponse GetParametreler(ParametreRequest request)
        {
            ParametreResponse response = new ParametreResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // When request.Uid passes IsUid, the list is narrowed to that row. Otherwise all
            // Parametre rows are returned.
            var dbItems = request.Uid.IsUid() ? _parametreRepository.SelectAll(x => x.Uid == request.Uid) : _parametreRepository.SelectAll();
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(ParametreMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns one page of at most 100 Parametre rows, optionally narrowed by request.Uid and
        /// by a search string on Ad. The whole matching set is materialized and counted before
        /// paging, and the result is wrapped in a completed Task.
        /// </summary>
        public Task<PagedList<Parametre>> GetParametrelerFiltre(ParametreRequest request, int pageNumber, string searchString)
        {
            // A page number of zero or below is treated as the first page.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            ParametreResponse response = new ParametreResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
            }

            var dbItems = request.Uid.IsUid() ? _parametreRepository.SelectAll(x => x.Uid == request.Uid) : _parametreRepository.SelectAll();
            if (!string.IsNullOrEmpty(searchString))
            {
                // Lower-casing both sides makes this a case-insensitive substring match on Ad. For
                // example, "ph" matches "pH" and "Phosphor".
                dbItems = dbItems.Where(s => s.Ad.ToLower().Contains(searchString.ToLower()));
            }

            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
            }
            // Materializing here fixes the set that is counted and paged, so totalCount and the
            // returned page come from the same rows.
            var list = dbItems.ToList();

            if (list == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
            }

            long totalCount = list.Count();
            // The page count is rounded up. For example, 250 rows give ceil(2.5) = 3 pages, and 0
            // rows give 0 pages.
            var totalPages = (int)Math.Ceiling(totalCount / 100d);

            // A page past the last one falls back to page 1 instead of returning an empty page.
            // With 250 rows, a request for page 5 returns page 1. With 0 rows, totalPages is 0, so
            // any page becomes 1 and the list stays empty.
            if (pageNumber > totalPages)
            {
                pageNumber = 1;
            }

            // Highest Id first, then skip 100 × (page − 1). With 250 rows, page 3 skips 200 and
            // returns the last 50.
            list = list.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();
            // The page size of 100 is repeated here and must match the Skip/Take values above.
            // Task.FromResult only wraps a result that has already been computed, so all the work
            // above runs synchronously on the caller.
            return Task.FromResult(new PagedList<Parametre>(pageNumber, 100, totalCount, list));
        }

        public ParametreResponse GetMKPMParametreler(ParametreRequest request)
        {
            ParametreResponse response = new ParametreResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // request.Uid is read as a Kapsam Uid. Distinct ParametreUid values are taken from
            // every link row with that KapsamUid, whatever its Mevzuat, so a Kapsam used under two
            // Mevzuat records returns the Parametre records of both.
            var parametreIds = _mkpmRepository.SelectAll(x => x.KapsamUid == request.Uid).Select(x => x.ParametreUid).Distinct().ToList();
            var dbItems = _parametreRepository.SelectAll(x => parametreIds.Contains(x.Uid)).ToList();
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(ParametreMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public ParametreResponse ParametreVarmi(ParametreRequest request)
        {
            ParametreResponse response = new ParametreResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Duplicate-name check: same Ad, different Uid.
            var dbItems = _parametreRepository.SelectAll(x => x.Ad == request.Ad && x.Uid != request.Uid);
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(ParametreMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        #endregion

        /******************** METOT IŞLEMLERI *********************/
        #region Metot

        public MetotResponse AddMetot(MetotRequest request)
        {
            MetotResponse response = new MetotResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Same create flow as AddMevzuat, using MetotMapper.
            var result = MetotMapper.MapRequest(request);
            _metotRepository.Insert(result, request.Guncelleyen);
            response.Status = _metotRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
                response.Item = MetotMapper.Map(result);
            return response;
        }

        public MetotResponse UpdateMetot(MetotRequest request)
        {
            MetotResponse response = new MetotResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The load by Uid decides NotFound. MetotMapper.MapRequest then edits the loaded row
            // in place.
            var dbItem = _metotRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            MetotMapper.MapRequest(request, dbItem);
            _metotRepository.Update(dbItem, request.Guncelleyen);
            response.Status = _metotRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
                response.Item = MetotMapper.Map(dbItem);
            return response;
        }

        public MetotResponse DeleteMetot(MetotRequest request)
        {
            MetotResponse response = new MetotResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The delete is by predicate, with no NotFound case.
            _metotRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _metotRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            return response;
        }

        public MetotResponse GetMetot(MetotRequest request)
        {
            MetotResponse response = new MetotResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            var dbItem = _metotRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            response.Item = MetotMapper.Map(dbItem);
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public MetotResponse GetMetotlar(MetotRequest request)
        {
            MetotResponse response = new MetotResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // When request.Uid passes IsUid, the list is narrowed to that row. Otherwise all Metot
            // rows are returned.
            var dbItems = request.Uid.IsUid() ? _metotRepository.SelectAll(x => x.Uid == request.Uid) : _metotRepository.SelectAll();
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(MetotMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Runs the same query and mapping as GetMetotlar and returns the same Items.
        /// </summary>
        public MetotResponse GetMetotNumarasi(MetotRequest request)
        {
            MetotResponse response = new MetotResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            var dbItems = request.Uid.IsUid() ? _metotRepository.SelectAll(x => x.Uid == request.Uid) : _metotRepository.SelectAll();
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(MetotMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Pages Metot rows with the same rules as GetParametrelerFiltre: 100 per page, highest Id
        /// first, page numbers below 1 or past the last page reset to 1.
        /// </summary>
        public Task<PagedList<Metot>> GetMetotlarFiltre(MetotRequest request, int pageNumber, string searchString)
        {
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            MetotResponse response = new MetotResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
            }

            var dbItems = request.Uid.IsUid() ? _metotRepository.SelectAll(x => x.Uid == request.Uid) : _metotRepository.SelectAll();
            if (!string.IsNullOrEmpty(searchString))
            {
                // The search matches on either Ad or Aciklama, case-insensitively. A row is kept
                // if either field contains the text.
                dbItems = dbItems.Where(s => s.Ad.ToLower().Contains(searchString.ToLower()) || s.Aciklama.ToLower().Contains(searchString.ToLower()));
            }

            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
            }
            var list = dbItems.ToList();

            if (list == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
            }

            long totalCount = list.Count();
            // For example, 101 matching rows give 2 pages, and the second page holds one row.
            var totalPages = (int)Math.Ceiling(totalCount / 100d);

            if (pageNumber > totalPages)
            {
                pageNumber = 1;
            }

            // The 100 used here must match the page size passed to PagedList below.
            list = list.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();
            return Task.FromResult(new PagedList<Metot>(pageNumber, 100, totalCount, list));
        }

        public MetotResponse GetMKPMMetotlar(MetotRequest request)
        {
            MetotResponse response = new MetotResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // request.Uid is read as a Parametre Uid. The distinct MetotUid values from its link
            // rows select the Metot rows, which completes the Mevzuat → Kapsam → Parametre → Metot
            // chain.
            var metotIds = _mkpmRepository.SelectAll(x => x.ParametreUid == request.Uid).Select(x => x.MetotUid).Distinct().ToList();
            var dbItems = _metotRepository.SelectAll(x => metotIds.Contains(x.Uid)).ToList();
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(MetotMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public MetotResponse MetotVarmi(MetotRequest request)
        {
            MetotResponse response = new MetotResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // A Metot counts as a duplicate only when both Ad and Aciklama are equal and the Uid
            // differs. Same Ad with a different Aciklama does not match.
            var dbItems = _metotRepository.SelectAll(x => x.Ad == request.Ad && x.Aciklama == request.Aciklama && x.Uid != request.Uid);
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(MetotMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        #endregion

        /******************** MKPM IŞLEMLERI *********************/
        #region MKPM

        public MKPMResponse AddMKPM(MKPMRequest request)
        {
            MKPMResponse response = new MKPMResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Each referenced record must exist. The checks run in the order Mevzuat, Kapsam,
            // Parametre, Metot. The first one missing stops the method with NotFound and an
            // InnerDescription naming that kind and the Uid that was looked up.
            var mevzuat = _mevzuatRepository.SelectFirst(x => x.Uid == request.MevzuatUid);
            if (mevzuat == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                response.Status.InnerDescription = "Mevzuat Bulunamadı > " + request.MevzuatUid;
                return response;
            }
            var kapsam = _kapsamRepository.SelectFirst(x => x.Uid == request.KapsamUid);
            if (kapsam == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kapsam Bulunamadı > " + request.KapsamUid;
                return response;
            }
            var parametre = _parametreRepository.SelectFirst(x => x.Uid == request.ParametreUid);
            if (parametre == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                response.Status.InnerDescription = "Parametre Bulunamadı > " + request.ParametreUid;
                return response;
            }
            var metot = _metotRepository.SelectFirst(x => x.Uid == request.MetotUid);
            if (metot == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                response.Status.InnerDescription = "Metot Bulunamadı > " + request.MetotUid;
                return response;
            }
            // The mapper receives the four loaded entities alongside the request, so the new link
            // row is built from stored records rather than from the request alone.
            var result = MKPMMapper.MapRequestForAdd(request, mevzuat, kapsam, parametre, metot);
            _mkpmRepository.Insert(result, request.Guncelleyen);
            response.Status = _mkpmRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
                response.Item = MKPMMapper.Map(result);
            return response;
        }

        public MKPMResponse UpdateMKPM(MKPMRequest request)
        {
            MKPMResponse response = new MKPMResponse();
            // This update uses the full IsNotValid check, unlike the other update methods.
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            var dbItem = _mkpmRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            // Only OnIslemli and Aktif are changed. The four linked Uids and every other stored
            // field are left as they were.
            dbItem.OnIslemli = request.OnIslemli;
            dbItem.Aktif = request.Aktif;
            _mkpmRepository.Update(dbItem, request.Guncelleyen);
            response.Status = _mkpmRepository.SaveChanges()
                                              ? Core.Enumerations.ResponseStatus.Success
                                              : Core.Enumerations.ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
                response.Item = MKPMMapper.Map(dbItem);
            return response;

        }

        public MKPMResponse GetMKPM(MKPMRequest request)
        {
            MKPMResponse response = new MKPMResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Single lookup by Uid. NotFound is returned when nothing matches.
            var dbItem = _mkpmRepository.SelectFirst(x => x.Uid == request.Uid);
            if (dbItem == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            response.Item = MKPMMapper.Map(dbItem);
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public MKPMResponse GetMkpmler(MKPMRequest request)
        {
            MKPMResponse response = new MKPMResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // Returns every MKPM row, with no filter and no paging.
            var dbItems = _mkpmRepository.SelectAll();
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(MKPMMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Supplies one page of active MKPM rows as Uid/label pairs for a search box. Paging is
        /// delegated to the repository through GetKeyValuePage.
        /// </summary>
        public PagedKeyValue GetMkpmlerForBasvuru(MKPMRequest request)
        {
            PagedKeyValue response = new PagedKeyValue();
            // A null Query is replaced with an empty string so the ToLower call below cannot fail.
            // An empty query then matches every active row, because any string contains "".
            if (request.Query == null)
                request.Query = string.Empty;
            // An invalid request returns a PagedKeyValue built with its default constructor,
            // without items.
            if (request.IsBaseNotValid())
                return response;

            var query = request.Query.ToLower();
            // Only active rows are kept. The query is matched, case-insensitively, against each
            // text field on its own and also against the joined "Mevzuat - Kapsam - Parametre -
            // Metot - MetotAciklama" text. The joined form lets a query that spans fields, such as
            // "k1 - p1", match, and its separator must stay the same as the one in SetKeyValue.
            // PageSize and PageNumber are passed through unchanged.
            return GetKeyValuePage(_mkpmRepository, x => x.Aktif && (x.Mevzuat.ToLower().Contains(query) || x.Kapsam.ToLower().Contains(query) || x.Parametre.ToLower().Contains(query) || x.Metot.ToLower().Contains(query) || x.MetotAciklama.ToLower().Contains(query) || (x.Mevzuat.ToLower() + " - " + x.Kapsam.ToLower() + " - " + x.Parametre.ToLower() + " - " + x.Metot.ToLower() + " - " + x.MetotAciklama.ToLower()).Contains(query)), request.PageSize, request.PageNumber);
        }

        /// <summary>
        /// The Key is the row Uid. The Value is the five text fields joined with " - ", the same
        /// layout the joined search in GetMkpmlerForBasvuru tests, so a label the user sees can be
        /// searched as typed (ignoring case).
        /// </summary>
        private static KeyValue SetKeyValue(MKPM entity)
        {
            var keyValue = new KeyValue();
            keyValue.Key = entity.Uid;
            keyValue.Value = entity.Mevzuat + " - " + entity.Kapsam + " - " + entity.Parametre + " - " + entity.Metot + " - " + entity.MetotAciklama;
            return keyValue;
        }

        /// <summary>
        /// The constraint to MKPM lets SetKeyValue accept TEntity directly. Two repository calls
        /// are made with the same predicate: Count gives the total across all pages, and SelectPage
        /// fetches only the requested page, which is then turned into KeyValue pairs.
        /// </summary>
        private static PagedKeyValue GetKeyValuePage<TEntity>(IRepository<TEntity> repository, System.Linq.Expressions.Expression<Func<TEntity, bool>> expression, int pageSize, int pageNumber) where TEntity : MKPM
        {
            var totalItems = repository.Count(expression);
            var items = new List<KeyValue>(repository.SelectPage(pageSize, pageNumber, expression).Select(SetKeyValue).ToList());
            var result = new PagedKeyValue(pageNumber, pageSize, totalItems, items);
            return result;
        }

        /// <summary>
        /// Pages MKPM rows 50 at a time, optionally narrowed by a search string and by Mevzuat,
        /// Kapsam, Parametre and Metot Uid filters. The filters are applied one after another, so
        /// all the given filters must match at once.
        /// </summary>
        public Task<PagedList<MKPM>> GetMkpmListesi(MKPMRequest request, int pageNumber, string searchString, string iMevzuat, string iKapsam, string iParametre, string iMetot)
        {
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            MKPMResponse response = new MKPMResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
            }

            var dbItems = _mkpmRepository.SelectAll();
            if (!string.IsNullOrEmpty(searchString))
            {
                // The search covers the Mevzuat, Kapsam, Parametre and Metot text fields but not
                // MetotAciklama, unlike GetMkpmlerForBasvuru.
                dbItems = dbItems.Where(s => s.Mevzuat.ToLower().Contains(searchString.ToLower())
                || s.Kapsam.ToLower().Contains(searchString.ToLower())
                || s.Parametre.ToLower().Contains(searchString.ToLower())
                || s.Metot.ToLower().Contains(searchString.ToLower()));
            }

            if (!string.IsNullOrEmpty(iMevzuat))
            {
                // Contains makes this a substring test on the stored Uid. GetMkpmListesiExcel uses
                // equality for the same filters, so a partial Uid can match here but not in the
                // export.
                dbItems = dbItems.Where(s => s.MevzuatUid.Contains(iMevzuat));
            }
            if (!string.IsNullOrEmpty(iKapsam))
            {
                dbItems = dbItems.Where(s => s.KapsamUid.Contains(iKapsam));
            }
            if (!string.IsNullOrEmpty(iParametre))
            {
                dbItems = dbItems.Where(s => s.ParametreUid.Contains(iParametre));
            }
            if (!string.IsNullOrEmpty(iMetot))
            {
                dbItems = dbItems.Where(s => s.MetotUid.Contains(iMetot));
            }

            var list = dbItems.ToList();
            if (list == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
            }

            long totalCount = list.Count();
            // For example, 120 matching rows give ceil(2.4) = 3 pages, and the third page holds 20
            // rows.
            var totalPages = (int)Math.Ceiling(totalCount / (double)50);

            // A page past the last one falls back to page 1. With no matching rows, totalPages is
            // 0, so the result is page 1 with an empty list.
            if (pageNumber > totalPages)
            {
                pageNumber = 1;
            }
            // Highest Id first, 50 per page. This 50 must match the page size given to PagedList
            // below.
            list = list.OrderByDescending(x => x.Id).Skip(50 * (pageNumber - 1)).Take(50).ToList();
            return Task.FromResult(new PagedList<MKPM>(pageNumber, 50, totalCount, list));
        }

        public MKPMResponse MKPMVarmi(MKPMRequest request)
        {
            MKPMResponse response = new MKPMResponse();
            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // The match is exact on all four linked Uids. Unlike the other Varmi methods, no Uid
            // is excluded, so any stored row with the same combination is returned.
            var dbItems = _mkpmRepository.SelectAll(x =>
            x.MevzuatUid == request.MevzuatUid &&
            x.KapsamUid == request.KapsamUid &&
            x.ParametreUid == request.ParametreUid &&
            x.MetotUid == request.MetotUid);
            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in dbItems)
            {
                response.Items.Add(MKPMMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// request.Uid is read as a Mevzuat Uid. This follows the same link-table step as
        /// GetMKPMKapsamlar but returns the Kapsam records as KeyValue pairs of Uid and Ad rather
        /// than as a response object.
        /// </summary>
        public List<KeyValue> GetAnalizKapsam(MKPMRequest request)
        {
            MKPMResponse response = new MKPMResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
            }


            // Distinct Kapsam Uids from the link rows of this Mevzuat. For example, links to K1,
            // K1 and K2 give K1 and K2.
            var kapsamUids = _mkpmRepository.SelectAll(x => x.MevzuatUid == request.Uid).Select(x => x.KapsamUid).Distinct().ToList();
            var result = _kapsamRepository.SelectAll(x => kapsamUids.Contains(x.Uid)).Select(x => new KeyValue { Key = x.Uid, Value = x.Ad }).Distinct().ToList();

            response.Status = Core.Enumerations.ResponseStatus.Success;
            return result;
        }

        #endregion

        /// <summary>
        /// Builds the full export list for the same search and filter inputs as GetMkpmListesi,
        /// without paging. Every matching row goes through ExportMap, and the Uid filters compare
        /// for equality rather than substring.
        /// </summary>
        public MkpmExportResponse GetMkpmListesiExcel(MKPMRequest request, string searchString, string iMevzuat, string iKapsam, string iParametre, string iMetot)
        {
            MkpmExportResponse response = new MkpmExportResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
            }
            var dbItems = _mkpmRepository.SelectAll();
            if (!string.IsNullOrEmpty(searchString))
            {
                // Same four-field, case-insensitive text search as GetMkpmListesi.
                dbItems = dbItems.Where(s => s.Mevzuat.ToLower().Contains(searchString.ToLower())
                                                       || s.Kapsam.ToLower().Contains(searchString.ToLower())
                                                       || s.Parametre.ToLower().Contains(searchString.ToLower())
                                                       || s.Metot.ToLower().Contains(searchString.ToLower()));
            }

            if (!string.IsNullOrEmpty(iMevzuat))
            {
                // Equality here means only the exact Mevzuat Uid matches. The Kapsam, Parametre
                // and Metot filters below work the same way.
                dbItems = dbItems.Where(x => x.MevzuatUid == iMevzuat);
            }
            if (!string.IsNullOrEmpty(iKapsam))
            {
                dbItems = dbItems.Where(s => s.KapsamUid == iKapsam);
            }
            if (!string.IsNullOrEmpty(iParametre))
            {
                dbItems = dbItems.Where(s => s.ParametreUid == iParametre);
            }
            if (!string.IsNullOrEmpty(iMetot))
            {
                dbItems = dbItems.Where(s => s.MetotUid == iMetot);
            }

            if (dbItems == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
            }

            // Every row left after the filters is converted with ExportMap and added in repository
            // order. No sorting or page limit is applied, so the export grows with the number of
            // matching rows.
            foreach (var item in dbItems)
            {
                response.Items.Add(MKPMMapper.ExportMap(item));
            }            
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }
    }
}
