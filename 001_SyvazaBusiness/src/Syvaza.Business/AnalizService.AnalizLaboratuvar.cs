/*
 * Creates, updates, deletes and reads laboratory analysis records (AnalizLaboratuvar) and the
 * per-parameter result rows that belong to them. Results go back to callers either in response
 * objects or as pages of 100 rows. Each entry point first runs a validation method on the request
 * and, if it fails, returns InvalidRequest without touching storage. Writes call the repository's
 * Insert, Update or Delete and then SaveChanges, whose boolean result becomes Success or
 * InvalidDatabase; the entity is mapped into the response only on success. The paged queries load
 * the matching rows into memory, sort them by descending Id and cut out one page.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using System.Threading.Tasks;
using Syvaza.Business.Mappers;
using Syvaza.Data.Repository;
using System;
using System.Linq;

namespace Syvaza.Business
{
    public partial class AnalizService : Contract.IAnalizService
    {

        /// <summary>
        /// Repositories are supplied once through the constructor and shared by every part of this
        /// partial class.
        /// </summary>
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly BasvuruRepository _basvuruRepository;
        private readonly KapsamRepository _kapsamRepository;
        private readonly MevzuatRepository _mevzuatRepository;
        private readonly ParametreRepository _parametreRepository;
        private readonly AnalizLaboratuvarRepository _analizLaboratuvarRepository;
        private readonly AnalizOlcumRepository _analizOlcumRepository;
        private readonly AnalizYeterlikRepository _analizYeterlikRepository;
        private readonly MetotRepository _metotRepository;
        private readonly AnalizOlcumBelgeParametresiRepository _analizOlcumBelgeParametresiRepository;
        private readonly MKPMRepository _mkpmRepository;
        private readonly AnalizLaboratuvarBelgeParametresiRepository _analizLaboratuvarBelgeParametresiRepository;
        private readonly NumuneRepository _numuneRepository;
        private readonly NumuneBilgisiRepository _numuneBilgisiRepository;
        private static SablonRepository _sablonRepository;
        private readonly TabloParametresiRepository _tabloParametresiRepository;

        public AnalizService(LaboratuvarRepository laboratuvarRepository, BasvuruRepository basvuruRepository, KapsamRepository kapsamRepository
            , MevzuatRepository mevzuatRepository, AnalizLaboratuvarRepository analizLaboratuvarRepository
            ,AnalizOlcumRepository analizOlcumRepository,AnalizYeterlikRepository analizYeterlikRepository, ParametreRepository parametreRepository,MetotRepository metotRepository
            , AnalizOlcumBelgeParametresiRepository analizOlcumBelgeParametresiRepository, MKPMRepository mkpmRepository
            , AnalizLaboratuvarBelgeParametresiRepository analizLaboratuvarBelgeParametresiRepository, NumuneRepository numuneRepository,
            NumuneBilgisiRepository numuneBilgisiRepository, SablonRepository sablonRepository, TabloParametresiRepository tabloParametresiRepository)
        {
            _laboratuvarRepository = laboratuvarRepository;
            _basvuruRepository = basvuruRepository;
            _kapsamRepository = kapsamRepository;
            _mevzuatRepository = mevzuatRepository;
            _analizLaboratuvarRepository=analizLaboratuvarRepository;
            _analizOlcumRepository=analizOlcumRepository;
            _analizYeterlikRepository=analizYeterlikRepository;
            _parametreRepository =parametreRepository;
            _metotRepository = metotRepository;
            _analizOlcumBelgeParametresiRepository = analizOlcumBelgeParametresiRepository;
            _mkpmRepository = mkpmRepository;
            _analizLaboratuvarBelgeParametresiRepository = analizLaboratuvarBelgeParametresiRepository;
            _numuneRepository = numuneRepository;
            _numuneBilgisiRepository = numuneBilgisiRepository;
            _sablonRepository = sablonRepository;
            _tabloParametresiRepository = tabloParametresiRepository;

        }

        /// <summary>
        /// Maps the request straight to a new entity; no lookup is made, so nothing here stops a
        /// second row with the same values.
        /// </summary>
        public AnalizLaboratuvarResponse AddAnalizLaboratuvar(AnalizLaboratuvarRequest request)
        {
            var response = new AnalizLaboratuvarResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = AnalizLaboratuvarMapper.MapRequest(request);


            _analizLaboratuvarRepository.Insert(entity, request.Guncelleyen);
            // The entity is mapped back only after a successful save, so the response carries any
            // values that the insert assigned.
            response.Status = _analizLaboratuvarRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = AnalizLaboratuvarMapper.Map(entity);
            }
            return response;
        }
        /// <summary>
        /// Rewrites each listed parameter row first and the parent record afterwards, so the
        /// parent's save comes last.
        /// </summary>
        public AnalizLaboratuvarResponse UpdateAnalizLaboratuvar(AnalizLaboratuvarRequest request)
        {
            var response = new AnalizLaboratuvarResponse();

            // Update uses the same check as delete and single get, which is looser than the full
            // check in AddAnalizLaboratuvar.
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _analizLaboratuvarRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
           
            // Each parameter row is saved as soon as it is processed. Rows handled before a
            // failure stay saved even if a later row is missing or the parent save fails.
            if (request.AnalizLaboratuvarBelgeParametreleri.Count > 0)
            {
                foreach (var dto in request.AnalizLaboratuvarBelgeParametreleri)
                {
                    var belgeParametre = _analizLaboratuvarBelgeParametresiRepository.SelectFirst(x => x.Uid == dto.Uid);
                    // If one listed Uid has no stored row, the whole update stops at that point,
                    // the parent is left unchanged, and the Uid is added to the status text.
                    if (belgeParametre == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Analiz Laboratuvar Belge Parametresi Bulunamadı (liste için) > " + dto.Uid;
                        return response;
                    }
                    // For non-coal samples, the analysis time is restamped only if the incoming
                    // row is complete (Deger not empty, default method set, unit not 0) and one of
                    // Deger, method or unit differs from the stored row. Example: stored Deger
                    // "5", incoming "6", method set, unit 3 gives a new timestamp; incoming Deger
                    // "" gives none.
                    if(request.NumuneCinsiId != NumuneCinsi.Komur.Value && dto.Deger != "" && dto.LaboratuvarVarsayilanMetoduUid!= null && dto.LimitBirimiId != 0)
                    {
                        if (belgeParametre.Deger != dto.Deger || belgeParametre.LaboratuvarVarsayilanMetoduUid != dto.LaboratuvarVarsayilanMetoduUid || belgeParametre.LimitBirimiId != dto.LimitBirimiId)
                        {
                            belgeParametre.AnalizTarihi = DateTime.Now;
                        }
                    }
                    else if (request.NumuneCinsiId == NumuneCinsi.Komur.Value && dto.Kuru != "" && dto.HavadaKuru != "" && dto.Orjinal != "" && dto.LaboratuvarVarsayilanMetoduUid != null && dto.LimitBirimiId != 0)
                    {
                        if (belgeParametre.Kuru != dto.Kuru || belgeParametre.HavadaKuru != dto.HavadaKuru || belgeParametre.Orjinal != dto.Orjinal || belgeParametre.LaboratuvarVarsayilanMetoduUid != dto.LaboratuvarVarsayilanMetoduUid || belgeParametre.LimitBirimiId != dto.LimitBirimiId)
                        {
                            belgeParametre.AnalizTarihi = DateTime.Now;
                        }
                    }
                    // All fields are copied whether or not the timestamp changed. An incomplete
                    // row therefore still overwrites the stored values, and the columns of the
                    // other sample kind are copied too.
                    belgeParametre.Deger = dto.Deger;
                    belgeParametre.Orjinal = dto.Orjinal;
                    belgeParametre.HavadaKuru = dto.HavadaKuru;
                    belgeParametre.Kuru = dto.Kuru;
                    belgeParametre.ParametreUid = dto.ParametreUid;
                    belgeParametre.Parametre = dto.Parametre;
                    belgeParametre.LimitBirimiId = dto.LimitBirimiId;
                    belgeParametre.LimitBirimi= dto.LimitBirimi;
                    belgeParametre.LaboratuvarVarsayilanMetoduUid = dto.LaboratuvarVarsayilanMetoduUid;
                    belgeParametre.LaboratuvarVarsayilanMetodu = dto.LaboratuvarVarsayilanMetodu;


                    _analizLaboratuvarBelgeParametresiRepository.Update(belgeParametre, request.Guncelleyen);
                    _analizLaboratuvarBelgeParametresiRepository.SaveChanges();

                }
            }
            

            // The parent record is mapped and saved only after every listed parameter row has been
            // written.
            AnalizLaboratuvarMapper.MapRequestEntity(request, entity);
            _analizLaboratuvarRepository.Update(entity, request.Guncelleyen);
            response.Status = _analizLaboratuvarRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = AnalizLaboratuvarMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Deletes the record first and its parameter rows second, each with its own save.
        /// </summary>
        public AnalizLaboratuvarResponse DeleteAnalizLaboratuvar(AnalizLaboratuvarRequest request)
        {
            var response = new AnalizLaboratuvarResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The record is removed by Uid without a prior lookup, so whether an unknown Uid
            // yields Success depends on what SaveChanges reports.
            _analizLaboratuvarRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _analizLaboratuvarRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;
            // If the parent delete does not save, its parameter rows are left in place.
            if (!response.Status.IsSuccess)
            {
                return response;
            }
            // The status returned to the caller reflects only this second save, because the first
            // one was already checked.
            _analizLaboratuvarBelgeParametresiRepository.Delete(x => x.AnalizLaboratuvarUid == request.Uid);
            response.Status = _analizLaboratuvarBelgeParametresiRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            return response;
        }

        /// <summary>
        /// Single lookup by Uid: NotFound when no row matches, otherwise the mapped entity with
        /// Success.
        /// </summary>
        public AnalizLaboratuvarResponse GetAnalizLaboratuvar(AnalizLaboratuvarRequest request)
        {
            var response = new AnalizLaboratuvarResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _analizLaboratuvarRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = AnalizLaboratuvarMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns every record with no filter. An empty table still gives Success with no items,
        /// because NotFound is set only when the repository returns null.
        /// </summary>
        public AnalizLaboratuvarResponse GetAnalizLaboratuvarlar(AnalizLaboratuvarRequest request)
        {
            var response = new AnalizLaboratuvarResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var analizLaboratuvarlar = _analizLaboratuvarRepository.SelectAll();
            if (analizLaboratuvarlar == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var analizLaboratuvar in analizLaboratuvarlar)
            {
                response.Items.Add(AnalizLaboratuvarMapper.Map(analizLaboratuvar));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists only the records in the reporting stage, newest TeslimAlmaTarihi first.
        /// </summary>
        public AnalizLaboratuvarResponse GetRaporlama(AnalizLaboratuvarRequest request)
        {
            var response = new AnalizLaboratuvarResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var analizLaboratuvarlar = _analizLaboratuvarRepository.SelectAll(x => x.NumuneStatusuId == NumuneStatusu.RaporlamaYapiliyor.Value).OrderByDescending(x => x.TeslimAlmaTarihi);
            if (analizLaboratuvarlar == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var analizLaboratuvar in analizLaboratuvarlar)
            {
                response.Items.Add(AnalizLaboratuvarMapper.Map(analizLaboratuvar));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Filters the records that are in the analysis stage by staff member and sample kind,
        /// using columns on the record itself. It returns one page of 100 rows, newest Id first.
        /// </summary>
        public Task<PagedList<AnalizLaboratuvar>> GetAnalizLaboratuvarlarFiltreli(AnalizLaboratuvarRequest request, int pageNumber, string iTeslimAlanPersonel, bool iYetkiliParametrelerim, int iNumuneCinsi)
        {
            // Page numbers below 1 are raised to 1 before any use, so Skip is never given a
            // negative count here.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }
            var response = new AnalizLaboratuvarResponse();

            // On a failed check the caller gets an empty page with a total of 0; the status set
            // here is not part of the returned value.
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<AnalizLaboratuvar>(pageNumber, 100, 0, Enumerable.Empty<AnalizLaboratuvar>().ToList()));
            }

            var analizLaboratuvarlar = _analizLaboratuvarRepository.SelectAll(x => x.NumuneStatusuId == NumuneStatusu.AnalizYapiliyor.Value);

            // An empty or null staff Uid, and a sample kind of 0, mean "no filter" for their
            // criteria.
            if (!string.IsNullOrEmpty(iTeslimAlanPersonel))
            {
                analizLaboratuvarlar = analizLaboratuvarlar.Where(s => s.LaboratuvarPersoneliUid == iTeslimAlanPersonel);
            }

            if (iNumuneCinsi != 0)
            {
                analizLaboratuvarlar = analizLaboratuvarlar.Where(s => s.NumuneCinsiId == iNumuneCinsi);
            }

            if (analizLaboratuvarlar == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            // All matching rows are loaded into memory before counting and paging, so the total
            // reflects the filtered set.
            var laboratuvarlarList = analizLaboratuvarlar.ToList();
            if (laboratuvarlarList == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            var entityCount = laboratuvarlarList.Count();
            // Page count is rounded up; for example, 250 rows give ceil(2.5) = 3 pages, and page 3
            // skips 200 rows and takes 50.
            var pagedCount = (int)Math.Ceiling((double)entityCount / 100);

            // A page past the end falls back to page 1 instead of returning an empty page. With 0
            // rows there are 0 pages, so page 1 is kept and an empty list is returned.
            if (pageNumber > pagedCount)
            {
                pageNumber = 1;
            }
            laboratuvarlarList =
                laboratuvarlarList
                    .OrderByDescending(x => x.Id)
                    .Skip((100 * (pageNumber - 1))).Take(100)
                    .ToList();

            // The work runs synchronously, and the result is wrapped in an already-completed task.
            return Task.FromResult(new PagedList<AnalizLaboratuvar>(pageNumber, 100, entityCount, laboratuvarlarList));
        }

        /// <summary>
        /// Works like the filtered listing, but can limit results to the Uids listed on the
        /// request, and applies staff and sample-kind filters through Numune rows that point back
        /// to each record.
        /// </summary>
        public Task<PagedList<AnalizLaboratuvar>> GetAnalizLaboratuvarlarYetkiliAnalizler(AnalizLaboratuvarRequest request, int pageNumber, string iTeslimAlanPersonel, bool iYetkiliParametrelerim, int iNumuneCinsi)
        {
            var response = new AnalizLaboratuvarResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return Task.FromResult(new PagedList<AnalizLaboratuvar>(pageNumber, 100, 0, Enumerable.Empty<AnalizLaboratuvar>().ToList()));
            }

            // A non-empty Uids list restricts the result to those records; an empty list falls
            // back to every record in the analysis stage.
            var analizLaboratuvarlar = request.Uids.Any() ? _analizLaboratuvarRepository.SelectAll(x => request.Uids.Contains(x.Uid) && x.NumuneStatusuId == NumuneStatusu.AnalizYapiliyor.Value) : _analizLaboratuvarRepository.SelectAll(x => x.NumuneStatusuId == NumuneStatusu.AnalizYapiliyor.Value);

            if (!string.IsNullOrEmpty(iTeslimAlanPersonel))
            {
                // Matches are made through the samples' AnalizLaboratuvarUid, so a record is kept
                // if any of its samples was received by the given staff member.
                var teslimAlanPersonelEnties = _numuneRepository.SelectAll(s => s.LaboratuvarPersoneliUid == iTeslimAlanPersonel).Select(s => s.AnalizLaboratuvarUid).ToList();
                analizLaboratuvarlar = analizLaboratuvarlar.Where(x => teslimAlanPersonelEnties.Contains(x.Uid));
            }

            if (iNumuneCinsi != 0)
            {
                // When both filters are given, they are applied one after the other, so a record
                // must pass both, though not necessarily through the same sample.
                var numuneCinsiEnties = _numuneRepository.SelectAll(s => s.NumuneCinsiId == iNumuneCinsi).Select(s => s.AnalizLaboratuvarUid).ToList();
                analizLaboratuvarlar = analizLaboratuvarlar.Where(x => numuneCinsiEnties.Contains(x.Uid));
            }

            var laboratuvarlarList = analizLaboratuvarlar.ToList();
            if (laboratuvarlarList == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            var entityCount = laboratuvarlarList.Count();
            // Page count and the past-the-end fallback work the same way as in
            // GetAnalizLaboratuvarlarFiltreli; for example, 120 rows give 2 pages.
            var pagedCount = (int)Math.Ceiling((double)entityCount / 100);

            if (pageNumber > pagedCount)
            {
                pageNumber = 1;
            }
            laboratuvarlarList =
                laboratuvarlarList
                    .OrderByDescending(x => x.Id)
                    .Skip((100 * (pageNumber - 1))).Take(100)
                    .ToList();

            // The total in the returned page is the filtered count before slicing, so callers can
            // work out how many pages there are.
            return Task.FromResult(new PagedList<AnalizLaboratuvar>(pageNumber, 100, entityCount, laboratuvarlarList));
        }
    }
}
