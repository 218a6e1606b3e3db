/*
 * Handles the eligibility stage of an application record: creating or updating its general
 * details, reading it back, setting its address, and adding or removing laboratory files linked to
 * it. Every public method first checks the request and returns InvalidRequest at once if it fails.
 * Writes go through the repositories and are committed with SaveChanges. A true result becomes
 * Success and a false one becomes InvalidDatabase. The address method resolves province and
 * district ids to names with direct Oracle queries before it touches the entity. The file methods,
 * once saved, answer with the whole application rebuilt through GetBasvuruRequest and
 * GetBasvuruResponse.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Oracle.ManagedDataAccess.Client;
using System.Linq;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        #region Properties

        /// <summary>
        /// Repositories supplied by the constructor. Of these, the methods here use only the
        /// application, user, file and application-laboratory-file repositories.
        /// </summary>
        private readonly BasvuruRepository _basvuruRepository;
        private readonly LaboratuvarDosyasiRepository _laboratuvarDosyasiRepository;
        private readonly MevzuatRepository _mevzuatRepository;
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly BasvuruLaboratuvarPersoneliRepository _basvuruLaboratuvarPersoneliRepository;
        private readonly BasvuruLaboratuvarCihaziRepository _basvuruLaboratuvarCihaziRepository;
        private readonly BasvuruBelgeParametresiRepository _basvuruBelgeParametresiRepository;
        private readonly LaboratuvarBelgeParametresiRepository _laboratuvarBelgeParametresiRepository;
        private readonly BasvuruIsbirligiParametresiRepository _basvuruIsbirligiParametresiRepository;
        private readonly LaboratuvarIsbirligiParametresiRepository _laboratuvarIsbirligiParametresiRepository;
        private readonly MKPMRepository _mkpmRepository;
        private readonly BasvuruLaboratuvarDosyasiRepository _basvuruLaboratuvarDosyasiRepository;
        private readonly LaboratuvarPersoneliRepository _laboratuvarPersoneliRepository;
        private readonly LaboratuvarCihaziRepository _laboratuvarCihaziRepository;
        private readonly DosyaRepository _dosyaRepository;
        private readonly BasvuruCikarilacakBelgeParametresiRepository _basvuruCikarilacakBelgeParametresiRepository;
        private readonly KullaniciRepository _kullaniciRepository;
        private readonly BasvuruParametreCihaziRepository _basvuruParametreCihaziRepository;
        private readonly BasvuruLaboratuvarPersoneliGoreviRepository _basvuruLaboratuvarPersoneliGoreviRepository;
        private readonly DenetimRepository _denetimRepository;
        private readonly LaboratuvarParametreCihaziRepository _laboratuvarParametreCihaziRepository;
        private readonly LaboratuvarPersoneliGoreviRepository _laboratuvarPersoneliGoreviRepository;
        private readonly BasvuruLaboratuvarPersoneliUnvaniRepository _basvuruLaboratuvarPersoneliUnvaniRepository;
        private readonly LaboratuvarPersoneliUnvaniRepository _laboratuvarPersoneliUnvaniRepository;
        private readonly PersonelEgitimRepository _personelEgitimRepository;
        private readonly PersonelSertifikaRepository _personelSertifikaRepository;
        private readonly PersonelSGKBelgeleriRepository _personelSGKBelgeleriRepository;
        private readonly KapsamRepository _kapsamRepository;
        private readonly ParametreRepository _parametreRepository;
        private readonly MetotRepository _metotRepository;
        private readonly BelgeParamDeneyTalimatlariRepository _belgeParamDeneyTalimatlariRepository;
        private readonly BelgeParamOlcumBelirsizligiRepository _belgeParamOlcumBelirsizligiRepository;
        /// <summary>
        /// Static, so one value is shared by all instances, and each constructor call overwrites it
        /// with its own argument.
        /// </summary>
        private static SablonRepository _sablonRepository;
        /// <summary>
        /// Read from application configuration under the key "SyvazaDbContext" when each instance
        /// is created. If that key is absent, the indexer yields null and reading ConnectionString
        /// throws, so construction fails.
        /// </summary>
        readonly string _connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString;

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Stores each argument in its field. The parameter order differs from the field order, so
        /// new dependencies must be matched by name. The test-instructions parameter lands in
        /// _belgeParamDeneyTalimatlariRepository.
        /// </summary>
        public BasvuruService(
            BasvuruRepository basvuruRepository,
            BasvuruLaboratuvarPersoneliRepository basvuruLaboratuvarPersoneliRepository,
            BasvuruLaboratuvarCihaziRepository basvuruLaboratuvarCihaziRepository,
            BasvuruBelgeParametresiRepository basvuruBelgeParametresiRepository,
            BasvuruIsbirligiParametresiRepository basvuruIsbirligiParametresiRepository,
            BasvuruLaboratuvarDosyasiRepository basvuruLaboratuvarDosyasiRepository,
            LaboratuvarRepository laboratuvarRepository,
            LaboratuvarDosyasiRepository laboratuvarDosyasiRepository,
            MevzuatRepository mevzuatRepository,
            MKPMRepository mkpmRepository,
            LaboratuvarBelgeParametresiRepository laboratuvarBelgeParametresiRepository,
            LaboratuvarIsbirligiParametresiRepository laboratuvarIsbirligiParametresiRepository,
            LaboratuvarPersoneliRepository laboratuvarPersoneliRepository,
            LaboratuvarCihaziRepository laboratuvarCihaziRepository,
            DosyaRepository dosyaRepository,
            BasvuruCikarilacakBelgeParametresiRepository basvuruCikarilacakBelgeParametresiRepository,
            KullaniciRepository kullaniciRepository,
            BasvuruParametreCihaziRepository basvuruParametreCihaziRepository,
            BasvuruLaboratuvarPersoneliGoreviRepository basvuruLaboratuvarPersoneliGoreviRepository,
            DenetimRepository denetimRepository,
            LaboratuvarParametreCihaziRepository laboratuvarParametreCihaziRepository,
            LaboratuvarPersoneliGoreviRepository laboratuvarPersoneliGoreviRepository,
            BasvuruLaboratuvarPersoneliUnvaniRepository basvuruLaboratuvarPersoneliUnvaniRepository,
            LaboratuvarPersoneliUnvaniRepository laboratuvarPersoneliUnvaniRepository,
            PersonelEgitimRepository personelEgitimRepository,
            PersonelSertifikaRepository personelSertifikaRepository,
            PersonelSGKBelgeleriRepository personelSGKBelgeleriRepository,
            KapsamRepository kapsamRepository,
            ParametreRepository parametreRepository,
            MetotRepository metotRepository,
            SablonRepository sablonRepository,
            BelgeParamDeneyTalimatlariRepository basvuruBelgeParametresiDeneyTalimatlariRepository,
            BelgeParamOlcumBelirsizligiRepository belgeParamOlcumBelirsizligiRepository)
        {
            _basvuruRepository = basvuruRepository;
            _laboratuvarDosyasiRepository = laboratuvarDosyasiRepository;
            _mevzuatRepository = mevzuatRepository;
            _laboratuvarRepository = laboratuvarRepository;
            _basvuruLaboratuvarPersoneliRepository = basvuruLaboratuvarPersoneliRepository;
            _basvuruLaboratuvarCihaziRepository = basvuruLaboratuvarCihaziRepository;
            _basvuruBelgeParametresiRepository = basvuruBelgeParametresiRepository;
            _basvuruIsbirligiParametresiRepository = basvuruIsbirligiParametresiRepository;
            _mkpmRepository = mkpmRepository;
            _laboratuvarBelgeParametresiRepository = laboratuvarBelgeParametresiRepository;
            _laboratuvarIsbirligiParametresiRepository = laboratuvarIsbirligiParametresiRepository;
            _laboratuvarPersoneliRepository = laboratuvarPersoneliRepository;
            _laboratuvarCihaziRepository = laboratuvarCihaziRepository;
            _dosyaRepository = dosyaRepository;
            _basvuruCikarilacakBelgeParametresiRepository = basvuruCikarilacakBelgeParametresiRepository;
            _basvuruLaboratuvarDosyasiRepository = basvuruLaboratuvarDosyasiRepository;
            _kullaniciRepository = kullaniciRepository;
            _basvuruParametreCihaziRepository = basvuruParametreCihaziRepository;
            _basvuruLaboratuvarPersoneliGoreviRepository = basvuruLaboratuvarPersoneliGoreviRepository;
            _denetimRepository = denetimRepository;
            _laboratuvarParametreCihaziRepository = laboratuvarParametreCihaziRepository;
            _laboratuvarPersoneliGoreviRepository = laboratuvarPersoneliGoreviRepository;
            _basvuruLaboratuvarPersoneliUnvaniRepository = basvuruLaboratuvarPersoneliUnvaniRepository;
            _laboratuvarPersoneliUnvaniRepository = laboratuvarPersoneliUnvaniRepository;
            _personelEgitimRepository = personelEgitimRepository;
            _personelSertifikaRepository = personelSertifikaRepository;
            _personelSGKBelgeleriRepository = personelSGKBelgeleriRepository;
            _kapsamRepository = kapsamRepository;
            _parametreRepository = parametreRepository;
            _metotRepository = metotRepository;
            _sablonRepository = sablonRepository;
            _belgeParamDeneyTalimatlariRepository = basvuruBelgeParametresiDeneyTalimatlariRepository;
            _belgeParamOlcumBelirsizligiRepository = belgeParamOlcumBelirsizligiRepository;
        }

        #endregion Constructor

        #region BaseMethods

        /// <summary>
        /// Upsert keyed by request.Uid. With no match, a new entity is built from the request alone
        /// and inserted. With a match, the existing entity is updated in place, along with the user
        /// found by DosyaSorumlusu. Item is filled only when the save succeeds.
        /// </summary>
        public BasvuruResponse AddOrUptadeYeterlik(BasvuruYeterlikGenelBilgilerRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                entity = BasvuruMapper.MapRequest(request, null, null, null, null);
                // A newly created record starts with DYSBarkodNo set to 0.
                entity.DYSBarkodNo = 0;

                _basvuruRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                // The user is looked up by request.DosyaSorumlusu, not by Guncelleyen. If no user
                // matches, null is passed on to the mapper as it is.
                var guncelleyenJson = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusu);
                BasvuruMapper.MapRequest(request, entity, null, null, guncelleyenJson);
                _basvuruRepository.Update(entity, request.Guncelleyen);
            }

            // Insert and Update only stage changes, and nothing reaches the database until this
            // call. If it returns false, Item stays unset and InvalidDatabase is returned.
            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Uses the lighter IsBaseNotValidToManipulate check rather than IsNotValid. Returns every
        /// record carrying request.Uid in Items, highest Id first.
        /// </summary>
        public BasvuruResponse GetYeterlik(BasvuruYeterlikGenelBilgilerRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entityList = _basvuruRepository.SelectAll(x => x.Uid == request.Uid).OrderByDescending(x => x.Id);

            if (entityList == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // When no record matches, the loop adds nothing and Status is still set to Success.
            foreach (var item in entityList)
            {
                response.Items.Add(BasvuruMapper.Map(item));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Updates the address of an existing application found by BasvuruUid and never creates
        /// one, returning NotFound instead. Province and district ids are turned into names before
        /// anything is changed. An unknown id leaves the entity untouched and returns
        /// InvalidRelatedEntity with a short description.
        /// </summary>
        public BasvuruResponse AddOrUpdateAdresBilgisi(BasvuruYeterlikAdresBilgisiRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _basvuruRepository.SelectFirst(x => x.Uid == request.BasvuruUid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            object result;
            object result2;

            // Each lookup opens its own connection. The using block disposes it on every exit,
            // including the early return below.
            using (var conn = new OracleConnection(_connectionString))
            {
                var ilAd = new OracleCommand(@"SELECT LAB_YETERLIK.""Il"".""Ad"" FROM LAB_YETERLIK.""Il"" WHERE LAB_YETERLIK.""Il"".""Id"" = :ilId", conn);
                ilAd.Parameters.Add(new OracleParameter("ilId", request.IlId));
                conn.Open();

                // ExecuteScalar gives null when no row matches, which triggers the error branch. A
                // row whose name column is NULL comes back as DBNull.Value instead, passes the
                // check, and ToString then yields an empty name.
                result = ilAd.ExecuteScalar();
                if (result == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "il tanımlı değil";
                    return response;
                }
            }

            using (var conn = new OracleConnection(_connectionString))
            {
                var ilceAd = new OracleCommand(@"SELECT LAB_YETERLIK.""Ilce"".""Ad"" FROM LAB_YETERLIK.""Ilce"" WHERE LAB_YETERLIK.""Ilce"".""Id"" = :ilId", conn);
                // The district query also uses the placeholder :ilId, so the parameter name must
                // stay "ilId" to match its SQL even though it carries IlceId.
                ilceAd.Parameters.Add(new OracleParameter("ilId", request.IlceId));
                conn.Open();

                result2 = ilceAd.ExecuteScalar();
                if (result2 == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "ilce tanımlı değil";
                    return response;
                }
            }

            // Both the ids and the looked-up names are stored on the entity. The mapper then
            // applies the remaining request fields to the same entity.
            entity.IlId = request.IlId;
            entity.Il = result.ToString();
            entity.IlceId = request.IlceId;
            entity.Ilce = result2.ToString();

            BasvuruMapper.MapRequest(request, entity);

            // Runs after the address fields are filled and before the update is staged. Any change
            // it makes to the entity is therefore committed by the same SaveChanges.
            BasvuruNumarasiOlustur(entity);

            _basvuruRepository.Update(entity, request.Guncelleyen);

            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Links an existing file, found by DosyaUid, to an application as a new laboratory file
        /// record. On success the caller gets the full application rebuilt from BasvuruUid, not the
        /// local response. On a failed save it gets the local response with InvalidDatabase.
        /// </summary>
        public BasvuruResponse AddYeterlikLaboratuvarDosyasi(BasvuruYeterlikLaboratuvarDosyasiRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var dosya = _dosyaRepository.SelectFirst(x => x.Uid == request.DosyaUid);
            if (dosya == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                // The unmatched uid is appended to the description, e.g. "Dosya Bulunamadı > "
                // followed by the value sent.
                response.Status.InnerDescription = "Dosya Bulunamadı > " + request.DosyaUid;
                return response;
            }

            var entity = BasvuruLaboratuvarDosyasiMapper.MapRequest(request, null, dosya);
            _basvuruLaboratuvarDosyasiRepository.Insert(entity, request.Guncelleyen);

            response.Status = _basvuruLaboratuvarDosyasiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // From here the local response is discarded. What is returned is whatever
            // GetBasvuruResponse produces for this application and user.
            if (!response.Status.IsSuccess) return response;
            var basvuruRequest = GetBasvuruRequest(request.BasvuruUid, request.Guncelleyen);
            var basvuruResponse = GetBasvuruResponse(basvuruRequest);

            return basvuruResponse;
        }

        /// <summary>
        /// Removes the link records whose Uid equals request.Uid. It uses the same request type and
        /// validation as the add method, and it does not first check that such a record exists.
        /// </summary>
        public BasvuruResponse DeleteYeterlikLaboratuvarDosyasi(BasvuruYeterlikLaboratuvarDosyasiRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Only link records are deleted through this repository. The file record found by
            // DosyaUid in the add method is not touched here.
            _basvuruLaboratuvarDosyasiRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _basvuruLaboratuvarDosyasiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (!response.Status.IsSuccess) return response;

            // As with adding, a successful delete answers with the whole application reloaded by
            // BasvuruUid, so the caller sees the updated file list.
            var basvuruRequest = GetBasvuruRequest(request.BasvuruUid, request.Guncelleyen);
            var basvuruResponse = GetBasvuruResponse(basvuruRequest);

            return basvuruResponse;
        }

        #endregion BaseMethods
    }
}
