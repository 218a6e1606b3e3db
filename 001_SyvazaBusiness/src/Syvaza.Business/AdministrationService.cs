/*
 * Serves administration requests by validating a request object, reading or writing entities
 * through injected repositories, and turning the results into a typed response whose Status and
 * Item or Items the caller reads. Most methods follow one path. A validation check returns
 * InvalidRequest early, and a lookup returns NotFound when nothing matches. Otherwise the method
 * changes the data and calls SaveChanges, whose boolean result picks Success or InvalidDatabase.
 * Response items are mapped through the mapper classes' static methods only after a successful
 * save. The Filtre methods instead return a PagedList of raw entities, 100 per page, sorted by Id
 * descending, and GetCurrentUser builds a session's groups, merged permission pairs and parameter
 * Uids from three repositories.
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
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    /// <summary>
    /// Keeps no state besides the repositories, so each method's result depends only on its
    /// arguments and the stored data. Several methods read repositories outside their own region to
    /// resolve referenced Uids into entities before they write anything.
    /// </summary>
    public class AdministrationService : IAdministrationService
    {

        /// <summary>
        /// Repositories set once by the constructor. Each region writes mainly through its own
        /// repository and reads others, such as _grupRepository and _kullaniciRepository, to check
        /// that referenced records exist.
        /// </summary>
        private readonly KullaniciRepository _kullaniciRepository;
        private readonly GrupRepository _grupRepository;
        private readonly RolRepository _rolRepository;
        private readonly GrupRolleriRepository _grupRolleriRepository;
        private readonly GrupKullanicilariRepository _grupKullanicilariRepository;
        private readonly MevzuatRepository _mevzuatRepository;
        private readonly KapsamRepository _kapsamRepository;
        private readonly ParametreRepository _parametreRepository;
        private readonly TabloParametresiRepository _tabloParametresiRepository;
        private readonly LabTabloParametresiRepository _labTabloParametresiRepository;
        private readonly ParametreYetkiliKullaniciRepository _parametreYetkiliKullaniciRepository;
        private readonly YetkiRepository _yetkiRepository;
        private readonly TesisRepository _tesisRepository;
        private readonly SablonRepository _sablonRepository;
        private readonly LaboratuvarDuyuruRepository _laboratuvarDuyuruRepository;
        private readonly BildirimRepository _bildirimRepository;

        /// <summary>
        /// Only stores the given repositories. No argument is checked, so a null repository shows
        /// up as a NullReferenceException at the first method that uses it.
        /// </summary>
        public AdministrationService(KullaniciRepository kullaniciRepository,
            GrupRepository grupRepository,
            RolRepository rolRepository,
            GrupRolleriRepository grupRolleriRepository,
            GrupKullanicilariRepository grupKullanicilariRepository,
            MevzuatRepository mevzuatRepository,
            KapsamRepository kapsamRepository,
            ParametreRepository parametreRepository,
            TabloParametresiRepository tabloParametresiRepository,
            LabTabloParametresiRepository labTabloParametresiRepository,
            ParametreYetkiliKullaniciRepository parametreYetkiliKullaniciRepository,
            YetkiRepository yetkiRepository,
            TesisRepository tesisRepository,
            SablonRepository sablonRepository,
            LaboratuvarDuyuruRepository laboratuvarDuyuruRepository,
            BildirimRepository bildirimRepository)
        {
            _kullaniciRepository = kullaniciRepository;
            _grupRepository = grupRepository;
            _rolRepository = rolRepository;
            _grupRolleriRepository = grupRolleriRepository;
            _grupKullanicilariRepository = grupKullanicilariRepository;
            _mevzuatRepository = mevzuatRepository;
            _kapsamRepository = kapsamRepository;
            _parametreRepository = parametreRepository;
            _tabloParametresiRepository = tabloParametresiRepository;
            _labTabloParametresiRepository = labTabloParametresiRepository;
            _parametreYetkiliKullaniciRepository = parametreYetkiliKullaniciRepository;
            _yetkiRepository = yetkiRepository;
            _tesisRepository = tesisRepository;
            _sablonRepository = sablonRepository;
            _laboratuvarDuyuruRepository = laboratuvarDuyuruRepository;
            _bildirimRepository = bildirimRepository;
        }

        #region Tesis

        /// <summary>
        /// Upserts by TesisId rather than by Uid. When no stored entity has the request's TesisId,
        /// a new one is mapped from the request and inserted; otherwise the found entity is
        /// overwritten in place and passed to Update.
        /// </summary>
        public TesisResponse AddOrUpdateTesis(TesisRequest request)
        {
            var response = new TesisResponse();

            // Uses the full IsNotValid check, the one the Add methods use, because this path may
            // create a new record.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _tesisRepository.SelectFirst(x => x.TesisId == request.TesisId);
            if (entity == null)
            {
                entity = TesisMapper.MapRequest(request);
                _tesisRepository.Insert(entity, request.Guncelleyen);
                // Each branch saves on its own and turns SaveChanges' boolean into Success or
                // InvalidDatabase, so both branches report a database failure the same way.
                response.Status = _tesisRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            }
            else
            {
                TesisMapper.MapRequest(request, entity);
                _tesisRepository.Update(entity, request.Guncelleyen);
                response.Status = _tesisRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            }

            // Item is mapped from the entity only after a successful save. A failed save returns
            // the status with no Item, and callers must check Status before reading Item.
            if (response.Status.IsSuccess)
            {
                response.Item = TesisMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Lists every stored entity. A null result from SelectAll gives NotFound, while an empty
        /// sequence skips the loop and gives Success with no Items.
        /// </summary>
        public TesisResponse GetTesisler(TesisRequest request)
        {
            var response = new TesisResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _tesisRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(TesisMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region Şablon

        /// <summary>
        /// Loads one record by Uid using the manipulate-level validation, as the other Uid lookups
        /// here do. An unknown Uid returns NotFound with no Item.
        /// </summary>
        public SablonResponse GetSablon(SablonRequest request)
        {
            var response = new SablonResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _sablonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = SablonMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns every stored record mapped one by one; only a null sequence from the repository
        /// produces NotFound.
        /// </summary>
        public SablonResponse GetSablonlar(SablonRequest request)
        {
            var response = new SablonResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _sablonRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(SablonMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Changes only an existing record. An unknown Uid returns NotFound, and nothing is
        /// inserted on that path.
        /// </summary>
        public SablonResponse UpdateSablon(SablonRequest request)
        {
            var response = new SablonResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _sablonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // MapRequest writes the request's values into the loaded entity in place, and Update
            // then receives that same instance with request.Guncelleyen.
            SablonMapper.MapRequest(request, entity);
            _sablonRepository.Update(entity, request.Guncelleyen);
            response.Status = _sablonRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = SablonMapper.Map(entity);
            }
            return response;
        }

        #endregion

        #region Kullanıcı

        /// <summary>
        /// Inserts a newly mapped record without first looking for an existing one, so the outcome
        /// is judged only by SaveChanges' result.
        /// </summary>
        public KullaniciResponse AddKullanici(KullaniciRequest request)
        {
            var response = new KullaniciResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = KullaniciMapper.MapRequest(request);
            _kullaniciRepository.Insert(entity, request.Guncelleyen);
            response.Status = _kullaniciRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = KullaniciMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Update by Uid in three steps: validate, load the existing record (NotFound if absent),
        /// then copy the request onto it and save.
        /// </summary>
        public KullaniciResponse UpdateKullanici(KullaniciRequest request)
        {
            var response = new KullaniciResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _kullaniciRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            KullaniciMapper.MapRequest(request, entity);
            _kullaniciRepository.Update(entity, request.Guncelleyen);
            response.Status = _kullaniciRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = KullaniciMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Deletes by predicate without loading the record first. The status reflects only
        /// SaveChanges' result, so this method never produces NotFound for an unknown Uid.
        /// </summary>
        public KullaniciResponse DeleteKullanici(KullaniciRequest request)
        {
            var response = new KullaniciResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _kullaniciRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _kullaniciRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Single-record read by Uid. Item is filled only when the record exists.
        /// </summary>
        public KullaniciResponse GetKullanici(KullaniciRequest request)
        {
            var response = new KullaniciResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _kullaniciRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = KullaniciMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Looks up by Id instead of Uid, so it uses the IsNotValidToId check rather than the
        /// Uid-based one.
        /// </summary>
        public KullaniciResponse GetKullaniciById(KullaniciRequest request)
        {
            var response = new KullaniciResponse();
            if (request.IsNotValidToId())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _kullaniciRepository.SelectFirst(x => x.Id == request.Id);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = KullaniciMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Builds the session view of one user, keyed by FBSKullaniciId. It combines the mapped
        /// user, one Groups entry per membership row, every permission pair from those groups
        /// without repeats, and the Uids of the parameters the user is authorised for.
        /// </summary>
        public CurrentUser GetCurrentUser(decimal fbsKullaniciId)
        {
            var curUser = new CurrentUser();
            var kullanici = _kullaniciRepository.SelectFirst(x => x.FBSKullaniciId == fbsKullaniciId);

            // An unknown id returns the freshly constructed CurrentUser instead of null, so
            // callers get a user with no groups, permissions or parameters from this method.
            if (kullanici == null)
                return curUser;

            // The mapped instance replaces the empty one. Groups and Yetkiler are added to it
            // below, so MapCurrentUser has to return those lists already created.
            curUser = KullaniciMapper.MapCurrentUser(kullanici);

            var grupKullanicilari = _grupKullanicilariRepository.SelectAll(x => x.KullaniciId == kullanici.Id);

            // Each membership row adds one Groups entry (GrupUid as Key, Grup as Value) and then
            // pulls that group's Yetki rows by GrupId.
            foreach (var group in grupKullanicilari)
            {
                curUser.Groups.Add(new KeyValue() { Key = group.GrupUid, Value = group.Grup });
                var groupPremissions = _yetkiRepository.SelectAll(x => x.GrupId == group.GrupId);
                foreach (var permission in groupPremissions)
                {
                    // Permissions from all groups merge by the (YetkiEylemiId, YetkiTuruId) pair.
                    // If group A grants type 2 with action 7 and group B grants the same pair,
                    // only the one seen first becomes a YetkiInfo, giving a single entry.
                    if (curUser.Yetkiler.Any(x =>
                        x.YetkiEylemiId == permission.YetkiEylemiId && x.YetkiTuruId == permission.YetkiTuruId))
                    {
                        continue;
                    }

                    curUser.Yetkiler.Add(new YetkiInfo()
                    {
                        YetkiTuruId = permission.YetkiTuruId,
                        YetkiEylemiId = permission.YetkiEylemiId
                    });
                }
            }
            // Parametreler ends up as the ParametreUid of every ParametreYetkiliKullanici row for
            // this user's Id, in the order the repository returns them.
            curUser.Parametreler = _parametreYetkiliKullaniciRepository.SelectAll(x => x.KullaniciId == kullanici.Id).Select(x => x.ParametreUid).ToList();
            return curUser;
        }

        /// <summary>
        /// Runs no request validation. The first user whose Email equals request.Email is mapped
        /// into a GirisResponse; no match gives NotFound.
        /// </summary>
        public GirisResponse GetKullaniciByEmail(GirisRequest request)
        {
            var response = new GirisResponse();

            var entity = _kullaniciRepository.SelectFirst(x => x.Email == request.Email);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = KullaniciMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists every stored user. Null from SelectAll gives NotFound, while empty storage gives
        /// Success with no Items.
        /// </summary>
        public KullaniciResponse GetKullanicilar(KullaniciRequest request)
        {
            var response = new KullaniciResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _kullaniciRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(KullaniciMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns one page of at most 100 users sorted by Id descending, optionally narrowed to
        /// the single Uid passed as iAd. The PagedList carries the page number actually used, the
        /// page size 100, and the total count before paging.
        /// </summary>
        public async Task<PagedList<Kullanici>> GetKullanicilarFiltre(KullaniciRequest request, int pageNumber, string iAd)
        {
            // Page numbers below 1 become 1 before any paging arithmetic, so page 0 or -3 both
            // read the first page.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            var response = new KullaniciResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
            }
            var entities = _kullaniciRepository.SelectAll();

            // The iAd filter compares against Uid, so callers have to pass a Uid here for the
            // filter to match anything.
            if (!string.IsNullOrEmpty(iAd))
            {
                entities = entities.Where(s => s.Uid == iAd);
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            // The filtered sequence is materialised once, so the count and the page are taken from
            // the same list.
            var entitylist = entities.ToList();
            if (entitylist == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var count = entitylist.Count();
            // totalpages is count divided by 100, rounded up: 250 rows give ceil(2.5) = 3 pages,
            // exactly 200 rows give 2, and 1 row gives 1.
            int totalpages = (int)Math.Ceiling((double)(count / (double)100));

            // A page past the end falls back to page 1. With 250 rows, page 4 becomes 1. With 0
            // rows totalpages is 0, so the page is reset to 1 and the result is an empty list.
            if (pageNumber > totalpages)
            {
                pageNumber = 1;
            }

            // Sorting comes before Skip and Take, so pages are stable by Id. Page 3 of 250 rows
            // skips 200 and takes the remaining 50.
            entitylist =
                entitylist.OrderByDescending(x => x.Id)
                    .Skip(100 * (pageNumber - 1))
                    .Take(100)
                    .ToList();
            // The work runs synchronously; Task.FromResult only wraps the finished page to fit the
            // async signature.
            return await Task.FromResult(new PagedList<Kullanici>(pageNumber, 100, count, entitylist));
        }

        /// <summary>
        /// Filters membership rows by the stored group name text "Dosya Sorumlusu", not by Uid.
        /// Rows whose Grup text differs in any way are not returned.
        /// </summary>
        public GrupKullanicilariResponse GetDosyaSorumlusu(GrupKullanicilariRequest request)
        {
            var response = new GrupKullanicilariResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _grupKullanicilariRepository.SelectAll(x => x.Grup == "Dosya Sorumlusu");
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GrupKullanicilariMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Same name-based filter as GetDosyaSorumlusu, using the group name "Numune Analiz". Each
        /// matching membership row becomes one item.
        /// </summary>
        public GrupKullanicilariResponse GetNumuneAnalizSorumlusu(GrupKullanicilariRequest request)
        {
            var response = new GrupKullanicilariResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _grupKullanicilariRepository.SelectAll(x => x.Grup == "Numune Analiz");
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GrupKullanicilariMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Name-based membership filter for the group "Numune Alma". Success with no Items means no
        /// row carries that exact name.
        /// </summary>
        public GrupKullanicilariResponse GetNumuneAlmaSorumlusu(GrupKullanicilariRequest request)
        {
            var response = new GrupKullanicilariResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _grupKullanicilariRepository.SelectAll(x => x.Grup == "Numune Alma");
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GrupKullanicilariMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }
        #endregion

        #region Grup

        /// <summary>
        /// Inserts a new group mapped from the request; the Item is returned only when the save
        /// succeeds.
        /// </summary>
        public GrupResponse AddGrup(GrupRequest request)
        {
            var response = new GrupResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = GrupMapper.MapRequest(request);
            _grupRepository.Insert(entity, request.Guncelleyen);
            response.Status = _grupRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = GrupMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Loads the group by Uid, copies the request onto it, and saves. An unknown Uid stops with
        /// NotFound before anything is written.
        /// </summary>
        public GrupResponse UpdateGrup(GrupRequest request)
        {
            var response = new GrupResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _grupRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            GrupMapper.MapRequest(request, entity);
            _grupRepository.Update(entity, request.Guncelleyen);
            response.Status = _grupRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = GrupMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Removes only the group row whose Uid matches. Membership, role-link and Yetki rows that
        /// reference the group are not touched by this method.
        /// </summary>
        public GrupResponse DeleteGrup(GrupRequest request)
        {
            var response = new GrupResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _grupRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _grupRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Reads one group by Uid with the manipulate-level validation.
        /// </summary>
        public GrupResponse GetGrup(GrupRequest request)
        {
            var response = new GrupResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _grupRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = GrupMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists every group, including those with a non-zero UstGrupId.
        /// </summary>
        public GrupResponse GetGruplar(GrupRequest request)
        {
            var response = new GrupResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _grupRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GrupMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns only the groups whose Uid is in a fixed list of four Uid strings. Changing which
        /// groups appear means editing this list.
        /// </summary>
        public GrupResponse GetGruplarKomisyon(GrupRequest request)
        {
            var response = new GrupResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var groupIds = new List<string>
            {
                "7FEC54E5B5444542B7217DD3AEBE8946",
                "75F0EF7DE9D540FE9EB91730E1341944",
                "9C16554C7CCE4CEEB26D6C5C0B464DD2",
                "CDCB2D97273449F288526D49C724419B"
            };
            // Contains on the local list tests each group's Uid for membership. A listed Uid with
            // no stored group is simply absent from Items.
            var entities = _grupRepository.SelectAll(x => groupIds.Contains(x.Uid));
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GrupMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Same paging as GetKullanicilarFiltre: 100 per page, Id descending, with the page set to
        /// 1 when below 1 or past the last page. Here too iAd is matched against Uid.
        /// </summary>
        public async Task<PagedList<Grup>> GetGruplarFiltre(GrupRequest request, int pageNumber, string iAd)
        {
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            var response = new GrupResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
            }
            var entities = _grupRepository.SelectAll();

            if (!string.IsNullOrEmpty(iAd))
            {
                entities = entities.Where(s => s.Uid == iAd);
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            var entitylist = entities.ToList();
            if (entitylist == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var count = entitylist.Count();
            int totalpages = (int)Math.Ceiling((double)(count / (double)100));

            if (pageNumber > totalpages)
            {
                pageNumber = 1;
            }

            entitylist =
                entitylist.OrderByDescending(x => x.Id)
                    .Skip(100 * (pageNumber - 1))
                    .Take(100)
                    .ToList();
            return await Task.FromResult(new PagedList<Grup>(pageNumber, 100, count, entitylist));
        }

        /// <summary>
        /// Returns only groups whose UstGrupId is 0.
        /// </summary>
        public GrupResponse GetUstGruplar(GrupRequest request)
        {
            var response = new GrupResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _grupRepository.SelectAll(x => x.UstGrupId == 0);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GrupMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }
        #endregion

        #region Grup Rolleri

        /// <summary>
        /// Resolves both referenced Uids before inserting, checking the group first and then the
        /// role. A missing one returns NotFound with InnerDescription naming the Uid that failed,
        /// and nothing is written.
        /// </summary>
        public GrupRolleriResponse AddGrupRolleri(GrupRolleriRequest request)
        {
            var response = new GrupRolleriResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var grup = _grupRepository.SelectFirst(x => x.Uid == request.GrupUid);
            if (grup == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Grup Bulunamadı > " + request.GrupUid;
                return response;
            }

            var rol = _rolRepository.SelectFirst(x => x.Uid == request.RolUid);
            if (rol == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Rol Bulunamadı > " + request.RolUid;
                return response;
            }

            // Passes null where the update path passes the loaded link row, along with the
            // resolved group and role, and inserts the entity the mapper returns.
            var entity = GrupRolleriMapper.MapRequest(request, null, grup, rol);
            _grupRolleriRepository.Insert(entity, request.Guncelleyen);
            response.Status = _grupRolleriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = GrupRolleriMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Checks in order: the link row by Uid, then the group, then the role. The first one
        /// missing decides the NotFound response, and no change is saved.
        /// </summary>
        public GrupRolleriResponse UpdateGrupRolleri(GrupRolleriRequest request)
        {
            var response = new GrupRolleriResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _grupRolleriRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            var grup = _grupRepository.SelectFirst(x => x.Uid == request.GrupUid);
            if (grup == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Grup Bulunamadı > " + request.GrupUid;
                return response;
            }

            var rol = _rolRepository.SelectFirst(x => x.Uid == request.RolUid);
            if (rol == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Rol Bulunamadı > " + request.RolUid;
                return response;
            }

            // The mapper receives the loaded link row with the newly resolved group and role, so
            // an update can repoint a link to a different group or role.
            GrupRolleriMapper.MapRequest(request, entity, grup, rol);
            _grupRolleriRepository.Update(entity, request.Guncelleyen);
            response.Status = _grupRolleriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = GrupRolleriMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Deletes the link row by its own Uid. The group and the role themselves stay in place.
        /// </summary>
        public GrupRolleriResponse DeleteGrupRolleri(GrupRolleriRequest request)
        {
            var response = new GrupRolleriResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _grupRolleriRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _grupRolleriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Reads one group-role link by its Uid.
        /// </summary>
        public GrupRolleriResponse GetGrupRolleri(GrupRolleriRequest request)
        {
            var response = new GrupRolleriResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _grupRolleriRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = GrupRolleriMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists every group-role link row without filtering by group.
        /// </summary>
        public GrupRolleriResponse GetGrupRoller(GrupRolleriRequest request)
        {
            var response = new GrupRolleriResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _grupRolleriRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GrupRolleriMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region Grup Kullanicilari

        /// <summary>
        /// Resolves the group Uid and then the user Uid. A missing one returns NotFound with
        /// InnerDescription naming the Uid, before any insert.
        /// </summary>
        public GrupKullanicilariResponse AddGrupKullanicilari(GrupKullanicilariRequest request)
        {
            var response = new GrupKullanicilariResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var grup = _grupRepository.SelectFirst(x => x.Uid == request.GrupUid);
            if (grup == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Grup Bulunamadı > " + request.GrupUid;
                return response;
            }

            var kullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.KullaniciUid);
            if (kullanici == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kullanıcı Bulunamadı > " + request.KullaniciUid;
                return response;
            }

            // Builds the membership row from the request together with the resolved group and user
            // entities, so the row gets data from both records.
            var entity = GrupKullanicilariMapper.MapRequest(request, null, grup, kullanici);
            _grupKullanicilariRepository.Insert(entity, request.Guncelleyen);
            response.Status = _grupKullanicilariRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = GrupKullanicilariMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Update follows the same order as the role-link update: the membership row by Uid, then
        /// the group, then the user. Any miss ends with NotFound.
        /// </summary>
        public GrupKullanicilariResponse UpdateGrupKullanicilari(GrupKullanicilariRequest request)
        {
            var response = new GrupKullanicilariResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _grupKullanicilariRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            var grup = _grupRepository.SelectFirst(x => x.Uid == request.GrupUid);
            if (grup == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Grup Bulunamadı > " + request.GrupUid;
                return response;
            }

            var kullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.KullaniciUid);
            if (kullanici == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kullanıcı Bulunamadı > " + request.KullaniciUid;
                return response;
            }

            GrupKullanicilariMapper.MapRequest(request, entity, grup, kullanici);
            _grupKullanicilariRepository.Update(entity, request.Guncelleyen);
            response.Status = _grupKullanicilariRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = GrupKullanicilariMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Deletes the membership row by its own Uid. The user and the group remain.
        /// </summary>
        public GrupKullanicilariResponse DeleteGrupKullanicilari(GrupKullanicilariRequest request)
        {
            var response = new GrupKullanicilariResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _grupKullanicilariRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _grupKullanicilariRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Reads one membership row by Uid.
        /// </summary>
        public GrupKullanicilariResponse GetGrupKullanicilari(GrupKullanicilariRequest request)
        {
            var response = new GrupKullanicilariResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _grupKullanicilariRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = GrupKullanicilariMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// When request.Uid passes IsUid it is read as a group Uid and narrows the rows to that
        /// group's memberships. Otherwise every membership row is returned.
        /// </summary>
        public GrupKullanicilariResponse GetGrupKullanicilar(GrupKullanicilariRequest request)
        {
            var response = new GrupKullanicilariResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Distinct compares the entity objects using the entity type's equality.
            var entities = request.Uid.IsUid() ? _grupKullanicilariRepository.SelectAll(x => x.GrupUid == request.Uid).Distinct() : _grupKullanicilariRepository.SelectAll().Distinct();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GrupKullanicilariMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Membership rows whose Grup text is "Mobil Numune". Matching is by name, as in the other
        /// name-based group lookups above.
        /// </summary>
        public GrupKullanicilariResponse GetMobilUser(GrupKullanicilariRequest request)
        {
            var response = new GrupKullanicilariResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _grupKullanicilariRepository.SelectAll(x => x.Grup == "Mobil Numune");
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(GrupKullanicilariMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// iKullanici is matched against KullaniciUid, so the page can be narrowed to one user's
        /// memberships. Paging follows the other Filtre methods: 100 rows, Id descending, and an
        /// out-of-range page becomes 1.
        /// </summary>
        public async Task<PagedList<GrupKullanicilari>> GetGrupKullanicilarFiltre(GrupKullanicilariRequest request, int pageNumber, string iKullanici)
        {
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            var response = new GrupKullanicilariResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
            }
            var entities = _grupKullanicilariRepository.SelectAll();

            if (!string.IsNullOrEmpty(iKullanici))
            {
                entities = entities.Where(s => s.KullaniciUid == iKullanici);
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            var entitylist = entities.ToList();
            if (entitylist == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var count = entitylist.Count();
            int totalpages = (int)Math.Ceiling((double)(count / (double)100));

            if (pageNumber > totalpages)
            {
                pageNumber = 1;
            }

            entitylist =
                entitylist.OrderByDescending(x => x.Id)
                    .Skip(100 * (pageNumber - 1))
                    .Take(100)
                    .ToList();
            return await Task.FromResult(new PagedList<GrupKullanicilari>(pageNumber, 100, count, entitylist));
        }

        #endregion

        #region Rol

        /// <summary>
        /// Inserts a new role mapped from the request and returns the mapped Item on success.
        /// </summary>
        public RolResponse AddRol(RolRequest request)
        {
            var response = new RolResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = RolMapper.MapRequest(request);
            _rolRepository.Insert(entity, request.Guncelleyen);
            response.Status = _rolRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = RolMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Loads the role by Uid, overwrites it from the request, and saves; an unknown Uid gives
        /// NotFound.
        /// </summary>
        public RolResponse UpdateRol(RolRequest request)
        {
            var response = new RolResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _rolRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            RolMapper.MapRequest(request, entity);
            _rolRepository.Update(entity, request.Guncelleyen);
            response.Status = _rolRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = RolMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Deletes the role by Uid. Group-role links that point at it are not removed here.
        /// </summary>
        public RolResponse DeleteRol(RolRequest request)
        {
            var response = new RolResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _rolRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _rolRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Reads one role by Uid.
        /// </summary>
        public RolResponse GetRol(RolRequest request)
        {
            var response = new RolResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _rolRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = RolMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists every stored role.
        /// </summary>
        public RolResponse GetRoller(RolRequest request)
        {

            var response = new RolResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _rolRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(RolMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region Tablo Parametresi

        /// <summary>
        /// Upserts a table parameter under an existing Mevzuat, then inserts or updates each of its
        /// lab child rows from request.LabTabloParametreleri. The parent and each child are
        /// committed by separate SaveChanges calls, so a later failure does not undo earlier
        /// writes.
        /// </summary>
        public TabloParametresiResponse AddOrUpdateTabloParametresi(TabloParametresiRequest request)
        {
            var response = new TabloParametresiResponse();

            // The full IsNotValid check is used because this path may insert.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The Mevzuat has to exist before anything is written, and it is handed to the mapper
            // on both the insert and the update path.
            var mevzuat = _mevzuatRepository.SelectFirst(x => x.Uid == request.MevzuatUid);
            if (mevzuat == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Mevzuat Bulunamadı > " + request.MevzuatUid;
                return response;
            }

            // Upsert by Uid: no match inserts a newly mapped entity, while a match is overwritten
            // in place.
            var entity = _tabloParametresiRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                entity = TabloParametresiMapper.MapRequest(request, null, mevzuat);
                _tabloParametresiRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                TabloParametresiMapper.MapRequest(request, entity, mevzuat);
                _tabloParametresiRepository.Update(entity, request.Guncelleyen);
            }
            // The parent is saved before any child row is built, and children copy entity.Id and
            // entity.Uid from it. If this save fails, the method returns without touching
            // children.
            response.Status = _tabloParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
            {
                return response;
            }
            //Labaratuvar tablo parametreleri güncelleniyor
            var labTblPrm = new List<LabTabloParametresiDto>();
            // Each dto is processed and saved on its own. A missing Kapsam or Parametre returns
            // InvalidRelatedEntity at once, leaving the parent and any earlier dto rows already
            // saved.
            if (request.LabTabloParametreleri.Count > 0)
            {
                foreach (var dto in request.LabTabloParametreleri)
                {
                    var kapsam = _kapsamRepository.SelectFirst(x => x.Uid == dto.KapsamUid);
                    if (kapsam == null)
                    {

                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Kapsam Bulunamadı " + dto.KapsamUid;
                        return response;
                    }

                    var parametre = _parametreRepository.SelectFirst(x => x.Uid == dto.ParametreUid);
                    if (parametre == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Parametre Bulunamadı" + dto.ParametreUid;
                        return response;
                    }

                    // dto.Uid decides between updating an existing child row and inserting a new
                    // one. A Uid with no stored row leads to a new row with a freshly generated
                    // Uid.
                    var labTabloParametresi = _labTabloParametresiRepository.SelectFirst(x => x.Uid == dto.Uid);
                    if (labTabloParametresi == null)
                    {
                        // The names, Ids and Uids of the Kapsam and Parametre are copied onto the
                        // row. The default method fields come from the Parametre, not the dto.
                        var labTabloParameter = new LabTabloParametresi
                        {
                            Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                            Aciklama = dto.Aciklama,
                            TabloParametresiId = entity.Id,
                            TabloParametresiUid = entity.Uid,
                            KapsamId = kapsam.Id,
                            KapsamUid = kapsam.Uid,
                            Kapsam = kapsam.Ad,
                            ParametreId = parametre.Id,
                            ParametreUid = parametre.Uid,
                            Parametre = parametre.Ad,
                            LimitBirimiId = dto.LimitBirimiId,
                            LimitBirimi = dto.LimitBirimi,
                            Bilgi1 = dto.Bilgi1,
                            Bilgi2 = dto.Bilgi2,
                            Bilgi3 = dto.Bilgi3,
                            Bilgi4 = dto.Bilgi4,
                            Bilgi5 = dto.Bilgi5,
                            LaboratuvarVarsayilanMetoduId = parametre.LaboratuvarVarsayilanMetoduId,
                            LaboratuvarVarsayilanMetoduUid = parametre.LaboratuvarVarsayilanMetoduUid,
                            LaboratuvarVarsayilanMetodu = parametre.LaboratuvarVarsayilanMetodu
                        };
                        // Only inserted rows are added to labTblPrm, so the Item returned at the
                        // end lists the new child rows and not the updated ones.
                        labTblPrm.Add(new LabTabloParametresiDto
                        {
                            Aciklama = dto.Aciklama,
                            TabloParametresiId = entity.Id,
                            TabloParametresiUid = entity.Uid,
                            KapsamUid = kapsam.Uid,
                            Kapsam = kapsam.Ad,
                            ParametreUid = parametre.Uid,
                            Parametre = parametre.Ad,
                            LimitBirimiId = dto.LimitBirimiId,
                            Bilgi1 = dto.Bilgi1,
                            Bilgi2 = dto.Bilgi2,
                            Bilgi3 = dto.Bilgi3,
                            Bilgi4 = dto.Bilgi4,
                            Bilgi5 = dto.Bilgi5,
                            LaboratuvarVarsayilanMetoduUid = parametre.LaboratuvarVarsayilanMetoduUid,
                            LaboratuvarVarsayilanMetodu = parametre.LaboratuvarVarsayilanMetodu
                        });

                        _labTabloParametresiRepository.Insert(labTabloParameter, request.Guncelleyen);
                    }
                    else
                    {
                        // The update branch rewrites the Kapsam, Parametre, limit unit, Bilgi1 to
                        // Bilgi5 and Aciklama fields, and leaves the stored default method fields
                        // and the parent link as they are.
                        labTabloParametresi.KapsamId = kapsam.Id;
                        labTabloParametresi.KapsamUid = kapsam.Uid;
                        labTabloParametresi.Kapsam = kapsam.Ad;
                        labTabloParametresi.ParametreId = parametre.Id;
                        labTabloParametresi.ParametreUid = parametre.Uid;
                        labTabloParametresi.Parametre = parametre.Ad;
                        labTabloParametresi.LimitBirimiId = dto.LimitBirimiId;
                        labTabloParametresi.LimitBirimi = dto.LimitBirimi;
                        labTabloParametresi.Bilgi1 = dto.Bilgi1;
                        labTabloParametresi.Bilgi2 = dto.Bilgi2;
                        labTabloParametresi.Bilgi3 = dto.Bilgi3;
                        labTabloParametresi.Bilgi4 = dto.Bilgi4;
                        labTabloParametresi.Bilgi5 = dto.Bilgi5;
                        labTabloParametresi.Aciklama = dto.Aciklama;

                        _labTabloParametresiRepository.Update(labTabloParametresi, request.Guncelleyen);
                    }
                    // SaveChanges runs first and is then combined with the current status, so one
                    // failed save keeps InvalidDatabase for all later dtos. Saves returning true,
                    // false, true end as InvalidDatabase, while true, true end as Success.
                    response.Status = _labTabloParametresiRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                }
            }

            // With no dtos the status is the parent save's result, and the Item carries an empty
            // child list.
            if (response.Status.IsSuccess)
            {
                response.Item = TabloParametresiMapper.Map(entity, labTblPrm);
            }
            return response;
        }

        /// <summary>
        /// Loads the parent by Uid, then every child row whose TabloParametresiUid equals the
        /// parent's Uid, and turns each into a dto for the mapped Item.
        /// </summary>
        public TabloParametresiResponse GetTabloParametresi(TabloParametresiRequest request)
        {
            var response = new TabloParametresiResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _tabloParametresiRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;

            }
            // A parent with no children gives an empty list and still returns Success.
            var labTblPrmrs = _labTabloParametresiRepository.SelectAll(x => x.TabloParametresiUid == entity.Uid);
            var labTblList = new List<LabTabloParametresiDto>();

            foreach (var entt in labTblPrmrs)
            {
                // The dto copies only part of the child row: the row's own Uid, LimitBirimi and
                // the default method fields are not set on it.
                labTblList.Add(new LabTabloParametresiDto
                {
                    Aciklama = entt.Aciklama,
                    TabloParametresiId = entt.TabloParametresiId,
                    TabloParametresiUid = entt.TabloParametresiUid,
                    KapsamUid = entt.KapsamUid,
                    Kapsam = entt.Kapsam,
                    ParametreUid = entt.ParametreUid,
                    Parametre = entt.Parametre,
                    LimitBirimiId = entt.LimitBirimiId,
                    Bilgi1 = entt.Bilgi1,
                    Bilgi2 = entt.Bilgi2,
                    Bilgi3 = entt.Bilgi3,
                    Bilgi4 = entt.Bilgi4,
                    Bilgi5 = entt.Bilgi5
                });
            }
            response.Item = TabloParametresiMapper.Map(entity, labTblList);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists every table parameter whatever its Aktif flag, unlike GetTablolar, and maps each
        /// without its child rows.
        /// </summary>
        public TabloParametresiResponse GetTabloParametreleri(TabloParametresiRequest request)
        {
            var response = new TabloParametresiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _tabloParametresiRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
                response.Items.Add(TabloParametresiMapper.Map(entity));

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// iMevzuat matches MevzuatUid and iTabloAdi matches Uid, and when both are given both must
        /// hold. Paging then follows the other Filtre methods: 100 rows per page, Id descending,
        /// and out-of-range pages become 1.
        /// </summary>
        public async Task<PagedList<TabloParametresi>> GetTabloParametreleriFiltre(TabloParametresiRequest request, int pageNumber, string iMevzuat, string iTabloAdi)
        {
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            var response = new TabloParametresiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
            }
            var entities = _tabloParametresiRepository.SelectAll();

            if (!string.IsNullOrEmpty(iMevzuat))
            {
                entities = entities.Where(s => s.MevzuatUid == iMevzuat);
            }

            if (!string.IsNullOrEmpty(iTabloAdi))
            {
                entities = entities.Where(s => s.Uid == iTabloAdi);
            }
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            var entitylist = entities.ToList();
            if (entitylist == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var count = entitylist.Count();
            // For example, 5 matching rows give ceil(0.05) = 1 page, so any pageNumber above 1
            // falls back to 1 and all 5 rows are returned.
            int totalpages = (int)Math.Ceiling((double)(count / (double)100));

            if (pageNumber > totalpages)
            {
                pageNumber = 1;
            }

            entitylist =
                entitylist.OrderByDescending(x => x.Id)
                    .Skip(100 * (pageNumber - 1))
                    .Take(100)
                    .ToList();
            return await Task.FromResult(new PagedList<TabloParametresi>(pageNumber, 100, count, entitylist));
        }
        /// <summary>
        /// request.Uid is read as the parent table parameter's Uid, and every child row under it is
        /// mapped with LabTabloParametresiMapper.
        /// </summary>
        public LabTabloParametresiResponse GetLabTabloParametreleri(LabTabloParametresiRequest request)
        {
            var response = new LabTabloParametresiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var labTblPrmrs = _labTabloParametresiRepository.SelectAll(x => x.TabloParametresiUid == request.Uid);
            if (labTblPrmrs == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var labTblPrmr in labTblPrmrs)
                response.Items.Add(LabTabloParametresiMapper.Map(labTblPrmr));
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns only table parameters whose Aktif flag is true.
        /// </summary>
        public TabloParametresiResponse GetTablolar(TabloParametresiRequest request)
        {
            var response = new TabloParametresiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _tabloParametresiRepository.SelectAll(x => x.Aktif);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
                response.Items.Add(TabloParametresiMapper.Map(entity));

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// A row is returned only when its MevzuatUid equals request.MevzuatUid and it is Aktif.
        /// </summary>
        public TabloParametresiResponse GetTabloParametreleriByMevzuatUid(TabloParametresiRequest request)
        {
            var response = new TabloParametresiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _tabloParametresiRepository.SelectAll(x => x.MevzuatUid == request.MevzuatUid && x.Aktif);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
                response.Items.Add(TabloParametresiMapper.Map(entity));

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// request.Uid is compared with TabloParametresiUid, so this returns the first child row
        /// under that parent rather than the row whose own Uid matches.
        /// </summary>
        public LabTabloParametresiResponse GetTabloBilgileri(LabTabloParametresiRequest request)
        {
            var response = new LabTabloParametresiResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _labTabloParametresiRepository.SelectFirst(x => x.TabloParametresiUid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = LabTabloParametresiMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Deletes one child row by its own Uid; the parent table parameter stays.
        /// </summary>
        public LabTabloParametresiResponse DeleteLabTabloParametresi(LabTabloParametresiRequest request)
        {
            var response = new LabTabloParametresiResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _labTabloParametresiRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _labTabloParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            return response;
        }

        #endregion

        #region Parametre Yetkili Kullanici

        /// <summary>
        /// Creates one authorisation row per parameter Uid in request.Parametreler for a single
        /// user, and commits them all with one SaveChanges at the end.
        /// </summary>
        public ParametreYetkiliKullaniciResponse AddParametreYetkiliKullanici(ParametreYetkiliKullaniciRequest request)
        {
            var response = new ParametreYetkiliKullaniciResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The user is resolved once and shared by every row built in the loop.
            var user = _kullaniciRepository.SelectFirst(x => x.Uid == request.KullaniciUid);
            if (user == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kullanici Bulunamadı > " + request.KullaniciUid;
                return response;
            }

            // A null Parametreler list inserts nothing. SaveChanges still runs, and its result
            // sets the status.
            if (request.Parametreler != null)
            {
                var parametreler = request.Parametreler;
                foreach (var parametreUid in parametreler)
                {
                    var parametre = _parametreRepository.SelectFirst(x => x.Uid == parametreUid);
                    // A missing Parametre returns before SaveChanges, so this call commits none of
                    // the rows queued earlier in the loop.
                    if (parametre == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Parametre Bulunamadı > " + parametreUid;
                        return response;
                    }

                    var entity = ParametreYetkiliKullaniciMapper.MapRequest(request, null, user, parametre);
                    // Each row gets its own Uid, assigned after mapping so that it replaces
                    // whatever the mapper set.
                    entity.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
                    _parametreYetkiliKullaniciRepository.Insert(entity, request.Guncelleyen);
                }
            }
            // No Item is returned; callers get only the status.
            response.Status = _parametreYetkiliKullaniciRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            return response;
        }

        /// <summary>
        /// Reads one authorisation row by its own Uid.
        /// </summary>
        public ParametreYetkiliKullaniciResponse GetParametreYetkiliKullanici(ParametreYetkiliKullaniciRequest request)
        {
            var response = new ParametreYetkiliKullaniciResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _parametreYetkiliKullaniciRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = ParametreYetkiliKullaniciMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Validates only KullaniciUid with IsNotUid instead of the base request checks, then
        /// returns every authorisation row for that user.
        /// </summary>
        public ParametreYetkiliKullaniciResponse GetKullaniciParametreleri(ParametreYetkiliKullaniciRequest request)
        {
            var response = new ParametreYetkiliKullaniciResponse();
            if (request.KullaniciUid.IsNotUid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _parametreYetkiliKullaniciRepository.SelectAll(x => x.KullaniciUid == request.KullaniciUid);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(ParametreYetkiliKullaniciMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists all authorisation rows for all users.
        /// </summary>
        public ParametreYetkiliKullaniciResponse GetParametreYetkiliKullanicilari(ParametreYetkiliKullaniciRequest request)
        {
            var response = new ParametreYetkiliKullaniciResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _parametreYetkiliKullaniciRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(ParametreYetkiliKullaniciMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// iKullaniciAdiSoyadi is compared with KullaniciUid and iParametre with ParametreUid, and
        /// the two filters combine with AND. Paging matches the other Filtre methods.
        /// </summary>
        public async Task<PagedList<ParametreYetkiliKullanici>> GetParametreYetkiliKullanicilariFiltreli(ParametreYetkiliKullaniciRequest request, int pageNumber, string iKullaniciAdiSoyadi, string iParametre)
        {
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            var response = new ParametreYetkiliKullaniciResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
            }
            var entities = _parametreYetkiliKullaniciRepository.SelectAll();

            if (!string.IsNullOrEmpty(iKullaniciAdiSoyadi))
            {
                entities = entities.Where(s => s.KullaniciUid == iKullaniciAdiSoyadi);
            }

            if (!string.IsNullOrEmpty(iParametre))
            {
                entities = entities.Where(s => s.ParametreUid == iParametre);
            }
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            var entitylist = entities.ToList();
            if (entitylist == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var count = entitylist.Count();
            int totalpages = (int)Math.Ceiling((double)(count / (double)100));

            if (pageNumber > totalpages)
            {
                pageNumber = 1;
            }

            entitylist =
                entitylist.OrderByDescending(x => x.Id)
                    .Skip(100 * (pageNumber - 1))
                    .Take(100)
                    .ToList();
            return await Task.FromResult(new PagedList<ParametreYetkiliKullanici>(pageNumber, 100, count, entitylist));
        }

        /// <summary>
        /// Deletes one authorisation row by Uid. The user and the parameter records stay.
        /// </summary>
        public ParametreYetkiliKullaniciResponse DeleteParametreYetkiliKullanici(ParametreYetkiliKullaniciRequest request)
        {
            var response = new ParametreYetkiliKullaniciResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _parametreYetkiliKullaniciRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _parametreYetkiliKullaniciRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }


        #endregion

        #region Yetki

        /// <summary>
        /// The group must exist before a Yetki row is inserted. A missing group returns NotFound
        /// with InnerDescription naming its Uid.
        /// </summary>
        public YetkiResponse AddYetki(YetkiRequest request)
        {
            var response = new YetkiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var grup = _grupRepository.SelectFirst(x => x.Uid == request.GrupUid);
            if (grup == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Grup Bulunamadı > " + request.GrupUid;
                return response;
            }

            var entity = YetkiMapper.MapRequest(request, null, grup);
            _yetkiRepository.Insert(entity, request.Guncelleyen);
            response.Status = _yetkiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = YetkiMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Passes null for the group, so this method does no group lookup; what the mapper does
        /// with a null group decides whether group fields change.
        /// </summary>
        public YetkiResponse UpdateYetki(YetkiRequest request)
        {
            var response = new YetkiResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _yetkiRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            YetkiMapper.MapRequest(request, entity, null);
            _yetkiRepository.Update(entity, request.Guncelleyen);
            response.Status = _yetkiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = YetkiMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Deletes one Yetki row by Uid. Sessions built by GetCurrentUser after this no longer
        /// include that pair through this row.
        /// </summary>
        public YetkiResponse DeleteYetki(YetkiRequest request)
        {
            var response = new YetkiResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _yetkiRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _yetkiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Reads one Yetki row by Uid with YetkiMapper.Map.
        /// </summary>
        public YetkiResponse GetYetki(YetkiRequest request)
        {
            var response = new YetkiResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _yetkiRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = YetkiMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Maps each row with YetkiMapper.MapYetki rather than Map, so list items may be shaped
        /// differently from the single-record Get.
        /// </summary>
        public YetkiResponse GetYetkiler(YetkiRequest request)
        {
            var response = new YetkiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _yetkiRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(YetkiMapper.MapYetki(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Turns every Yetki row into a KeyValue of GrupUid and Grup and applies Distinct, which
        /// relies on KeyValue's equality. Only the list is returned.
        /// </summary>
        public List<KeyValue> GetYetkilerDistinc(YetkiRequest request)
        {
            var response = new YetkiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
            }

            List<KeyValue> result = _yetkiRepository.SelectAll().Select(x => new KeyValue
            {
                Key = x.GrupUid,
                Value = x.Grup
            }).Distinct().ToList();


            response.Status = ResponseStatus.Success;
            return result;
        }



        /// <summary>
        /// iGrup matches GrupUid. The rows are then paged 100 at a time in Id-descending order.
        /// </summary>
        public async Task<PagedList<Yetki>> GetYetkilerFiltre(YetkiRequest request, int pageNumber, string iGrup)
        {
            var response = new YetkiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
            }
            var entities = _yetkiRepository.SelectAll();

            if (!string.IsNullOrEmpty(iGrup))
            {
                entities = entities.Where(s => s.GrupUid == iGrup);
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            var entitylist = entities.ToList();
            if (entitylist == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var count = entitylist.Count();
            // 101 rows give ceil(1.01) = 2 pages, and page 2 skips 100 and holds the single
            // remaining row.
            int totalpages = (int)Math.Ceiling((double)(count / (double)100));

            if (pageNumber > totalpages)
            {
                pageNumber = 1;
            }

            entitylist =
                entitylist.OrderByDescending(x => x.Id)
                    .Skip(100 * (pageNumber - 1))
                    .Take(100)
                    .ToList();
            return await Task.FromResult(new PagedList<Yetki>(pageNumber, 100, count, entitylist));
        }

        /// <summary>
        /// Returns every Yetki row that matches the group Uid, type id and action id together, so a
        /// non-empty Items means the group already holds that permission.
        /// </summary>
        public YetkiResponse YetkiVarmi(YetkiRequest request)
        {
            var response = new YetkiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _yetkiRepository.SelectAll(x => x.GrupUid == request.GrupUid && x.YetkiTuruId == request.YetkiTuruId && x.YetkiEylemiId == request.YetkiEylemiId);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(YetkiMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region LaboratuvarDuyuru

        /// <summary>
        /// Inserts a new announcement mapped from the request and returns it on success.
        /// </summary>
        public LaboratuvarDuyuruResponse AddLaboratuvarDuyuru(LaboratuvarDuyuruRequest request)
        {
            var response = new LaboratuvarDuyuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = LaboratuvarDuyuruMapper.MapRequest(request);
            _laboratuvarDuyuruRepository.Insert(entity, request.Guncelleyen);
            response.Status = _laboratuvarDuyuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = LaboratuvarDuyuruMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Removes an announcement together with the notifications linked to it by KayitUid.
        /// </summary>
        public LaboratuvarDuyuruResponse DeleteLaboratuvarDuyuru(LaboratuvarDuyuruRequest request)
        {
            var response = new LaboratuvarDuyuruResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Linked notifications are deleted one by one and saved before the announcement itself
            // is deleted.
            var bildirim = _bildirimRepository.SelectAll(x => x.KayitUid == request.Uid);
            if (bildirim.Any())
            {
                foreach (var notification in bildirim)
                {
                    _bildirimRepository.Delete(x => x.Uid == notification.Uid);
                }

                // The returned status comes from the announcement's save alone.
                _bildirimRepository.SaveChanges();
            }
            _laboratuvarDuyuruRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _laboratuvarDuyuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Validates with IsBaseNotValid and loads the announcement by Uid. It then copies the new
        /// Duyuru text and Link into every linked notification before updating the announcement.
        /// </summary>
        public LaboratuvarDuyuruResponse UpdateLaboratuvarDuyuru(LaboratuvarDuyuruRequest request)
        {
            var response = new LaboratuvarDuyuruResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _laboratuvarDuyuruRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            var bildirim = _bildirimRepository.SelectAll(x => x.KayitUid == request.Uid);
            if (bildirim.Any())
            {
                foreach (var notification in bildirim)
                {
                    // Keeps each notification's Aciklama and KayitUrl the same as the
                    // announcement's Duyuru and Link.
                    notification.Aciklama = request.Duyuru;
                    notification.KayitUrl = request.Link;
                    _bildirimRepository.Update(notification, request.Guncelleyen);
                }
                // Notifications are saved first, so they already carry the new text even if the
                // announcement's own save then fails.
                _bildirimRepository.SaveChanges();

            }
            LaboratuvarDuyuruMapper.MapRequest(request, entity);
            _laboratuvarDuyuruRepository.Update(entity, request.Guncelleyen);
            response.Status = _laboratuvarDuyuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = LaboratuvarDuyuruMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Reads one announcement by Uid.
        /// </summary>
        public LaboratuvarDuyuruResponse GetLaboratuvarDuyuru(LaboratuvarDuyuruRequest request)
        {
            var response = new LaboratuvarDuyuruResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _laboratuvarDuyuruRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = LaboratuvarDuyuruMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists every stored announcement.
        /// </summary>
        public LaboratuvarDuyuruResponse GetLaboratuvarDuyurulari(LaboratuvarDuyuruRequest request)
        {
            var response = new LaboratuvarDuyuruResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _laboratuvarDuyuruRepository.SelectAll();
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(LaboratuvarDuyuruMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Finds other announcements with the same Duyuru text, leaving out the record whose Uid is
        /// request.Uid so that an update does not match itself. A non-empty Items means the text is
        /// already used by another record.
        /// </summary>
        public LaboratuvarDuyuruResponse LaboratuvarDuyuruVarmi(LaboratuvarDuyuruRequest request)
        {
            var response = new LaboratuvarDuyuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _laboratuvarDuyuruRepository.SelectAll(x => x.Duyuru == request.Duyuru && x.Uid != request.Uid);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(LaboratuvarDuyuruMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

    }
}
