/*
 * Creates, reads, updates and deletes laboratory records, and builds a detailed laboratory view
 * that includes its related records. Every public method starts with a new response and runs the
 * request's own validity check. It then loads the laboratory, or the related user or file record,
 * with the repository's SelectFirst, and returns NotFound, InvalidRequest or InvalidRelatedEntity
 * early when a step fails. Writes go through Insert, Update or Delete followed by SaveChanges,
 * whose boolean becomes Success or InvalidDatabase. The only shared state is the set of readonly
 * repositories injected through the constructor; each call reads or writes through them and keeps
 * nothing between calls.
 */
using System;
using System.Linq;
using System.Globalization;

using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Contract.Exceptions;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Contract.Models.Dto;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        /// <summary>
        /// The repositories are assigned once in the constructor and never replaced. Every method
        /// in this class reaches the data layer only through these fields.
        /// </summary>
        private readonly KullaniciRepository _kullaniciRepository;
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly LaboratuvarPersoneliRepository _laboratuvarPersoneliRepository;
        private readonly LaboratuvarCihaziRepository _laboratuvarCihaziRepository;
        private readonly LaboratuvarDosyasiRepository _laboratuvarDosyasiRepository;
        private readonly LaboratuvarBelgeParametresiRepository _laboratuvarBelgeParametresiRepository;
        private readonly LaboratuvarIsbirligiParametresiRepository _laboratuvarIsbirligiParametresiRepository;
        private readonly CezaBasvurusuRepository _cezaBasvurusuRepository;
        private readonly CezaBasvurusuPuaniRepository _cezaBasvurusuPuaniRepository;
        private readonly MKPMRepository _mkpmRepository;
        private readonly DosyaRepository _dosyaRepository;
        private readonly LaboratuvarParametreCihaziRepository _laboratuvarParametreCihaziRepository;
        private readonly AnalizLaboratuvarBelgeParametresiRepository _analizLaboratuvarBelgeParametresiRepository;
        private readonly LaboratuvarPersoneliGoreviRepository _laboratuvarPersoneliGoreviRepository;
        private readonly GecmisBelgelerRepository _gecmisBelgelerRepository;
        private readonly LaboratuvarPersoneliUnvaniRepository _laboratuvarPersoneliUnvaniRepository;
        private readonly PersonelEgitimRepository _personelEgitimRepository;
        private readonly PersonelSertifikaRepository _personelSertifikaRepository;
        private readonly PersonelSGKBelgeleriRepository _personelSGKBelgeleriRepository;
        private readonly KapsamRepository _kapsamRepository;
        private readonly MevzuatRepository _mevzuatRepository;
        private readonly ParametreRepository _parametreRepository;
        private readonly MetotRepository _metotRepository;
        private readonly EmisyonBelgeParametresiRepository _emisyonBelgeParametresiRepository;

        /// <summary>
        /// Each argument is stored as is, with no null check. A null repository is only noticed
        /// when a method first uses that field.
        /// </summary>
        public LaboratuvarService(KullaniciRepository kullaniciRepository
                                , LaboratuvarRepository laboratuvarRepository
                                , LaboratuvarPersoneliRepository laboratuvarPersoneliRepository
                                , LaboratuvarCihaziRepository laboratuvarCihaziRepository
                                , LaboratuvarDosyasiRepository laboratuvarDosyasiRepository
                                , LaboratuvarBelgeParametresiRepository laboratuvarBelgeParametresiRepository
                                , LaboratuvarIsbirligiParametresiRepository laboratuvarIsbirligiParametresiRepository
                                , CezaBasvurusuRepository cezaBasvurusuRepository
                                , CezaBasvurusuPuaniRepository cezaBasvurusuPuaniRepository
                                , MKPMRepository mkpmRepository
                                , DosyaRepository dosyaRepository
                                , LaboratuvarParametreCihaziRepository laboratuvarParametreCihaziRepository
                                , AnalizLaboratuvarBelgeParametresiRepository analizLaboratuvarBelgeParametresiRepository
                                , LaboratuvarPersoneliGoreviRepository laboratuvarPersoneliGoreviRepository
                                , GecmisBelgelerRepository gecmisBelgelerRepository
                                , LaboratuvarPersoneliUnvaniRepository laboratuvarPersoneliUnvaniRepository
                                , PersonelEgitimRepository personelEgitimRepository
                                , PersonelSertifikaRepository personelSertifikaRepository
                                , PersonelSGKBelgeleriRepository personelSGKBelgeleriRepository
                                , KapsamRepository kapsamRepository
                                , MevzuatRepository mevzuatRepository
                                , ParametreRepository parametreRepository
                                , MetotRepository metotRepository
                                , EmisyonBelgeParametresiRepository emisyonBelgeParametresiRepository                                
                                 )
        {
            _laboratuvarRepository = laboratuvarRepository;
            _kullaniciRepository = kullaniciRepository;
            _laboratuvarPersoneliRepository = laboratuvarPersoneliRepository;
            _laboratuvarCihaziRepository = laboratuvarCihaziRepository;
            _laboratuvarBelgeParametresiRepository = laboratuvarBelgeParametresiRepository;
            _laboratuvarIsbirligiParametresiRepository = laboratuvarIsbirligiParametresiRepository;
            _cezaBasvurusuRepository = cezaBasvurusuRepository;
            _cezaBasvurusuPuaniRepository = cezaBasvurusuPuaniRepository;
            _mkpmRepository = mkpmRepository;
            _dosyaRepository = dosyaRepository;
            _laboratuvarParametreCihaziRepository = laboratuvarParametreCihaziRepository;
            _analizLaboratuvarBelgeParametresiRepository = analizLaboratuvarBelgeParametresiRepository;
            _laboratuvarPersoneliGoreviRepository = laboratuvarPersoneliGoreviRepository;
            _gecmisBelgelerRepository = gecmisBelgelerRepository;
            _laboratuvarPersoneliUnvaniRepository = laboratuvarPersoneliUnvaniRepository;
            _personelEgitimRepository = personelEgitimRepository;
            _personelSertifikaRepository = personelSertifikaRepository;
            _personelSGKBelgeleriRepository = personelSGKBelgeleriRepository;

            _kapsamRepository = kapsamRepository;
            _mevzuatRepository = mevzuatRepository;
            _parametreRepository = parametreRepository;
            _metotRepository = metotRepository;

            _laboratuvarDosyasiRepository = laboratuvarDosyasiRepository;
            
            _emisyonBelgeParametresiRepository = emisyonBelgeParametresiRepository;
        }


        /// <summary>
        /// Creates a laboratory. The file-responsible user must already exist, because the mapper
        /// takes that user's entity and not just its Uid.
        /// </summary>
        public LaboratuvarResponse AddLaboratuvar(LaboratuvarRequest request)
        {
            LaboratuvarResponse response = new LaboratuvarResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The user lookup runs before any mapping or insert. If the user is missing, nothing
            // is written and the status is InvalidRelatedEntity, with the unknown Uid appended to
            // InnerDescription.
            var kullaniciDosyaSorumlusu = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            if (kullaniciDosyaSorumlusu == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Dosya Sorumlusu Bulunamadı > " + request.DosyaSorumlusuUid;
                return response;
            }

            // Null is passed as the mapper's second argument, and the user entity found above is
            // passed as the third.
            Laboratuvar entity = LaboratuvarMapper.MapRequest(request, null, kullaniciDosyaSorumlusu);
            // The acting user for the insert is taken from request.Guncelleyen.
            _laboratuvarRepository.Insert(entity, request.Guncelleyen);
            bool result = _laboratuvarRepository.SaveChanges();

            // A false result from SaveChanges is reported as InvalidDatabase. In that case Item
            // stays unset, because the mapping below runs only on success.
            response.Status = result ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = LaboratuvarMapper.Map(entity);
            }
            return response;
        }


        /// <summary>
        /// Finds the laboratory whose Olusturan equals the requesting user in Guncelleyen, which is
        /// the laboratory that user created. Only one match is returned. When there is none, the
        /// status is NotFound.
        /// </summary>
        public LaboratuvarResponse GetCurrentLaboratuvar(LaboratuvarRequest request)
        {
            LaboratuvarResponse response = new LaboratuvarResponse();

            if (request.IsNotCurrentLabValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            Laboratuvar entity = _laboratuvarRepository.SelectFirst(x => x.Olusturan == request.Guncelleyen /*(laboratuvar level kontrolü için)*/);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            LaboratuvarDto dto = LaboratuvarMapper.Map(entity);
            response.Item = dto;
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Uses the same validation as GetCurrentLaboratuvar but selects by TesisId instead of by
        /// creator. Inactive laboratories are skipped, so a facility with only inactive records
        /// gets NotFound.
        /// </summary>
        public LaboratuvarResponse GetCurrentLaboratuvarByTesisId(LaboratuvarRequest request)
        {
            LaboratuvarResponse response = new LaboratuvarResponse();

            if (request.IsNotCurrentLabValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            Laboratuvar entity = _laboratuvarRepository.SelectFirst(x => x.TesisId == request.TesisId && x.Aktif /*(laboratuvar level kontrolü için)*/);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            LaboratuvarDto dto = LaboratuvarMapper.Map(entity);
            response.Item = dto;
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Updates an existing laboratory in place. Unlike AddLaboratuvar, a missing
        /// file-responsible user is reported here as NotFound, not InvalidRelatedEntity, so callers
        /// see a different status for the same kind of failure.
        /// </summary>
        public LaboratuvarResponse UpdateLaboratuvar(LaboratuvarRequest request)
        {
            LaboratuvarResponse response = new LaboratuvarResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The laboratory must exist before the user is checked. An unknown laboratory Uid
            // therefore returns NotFound without a user lookup.
            Laboratuvar entity = _laboratuvarRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            var kullaniciDosyaSorumlusu = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            if (kullaniciDosyaSorumlusu == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Dosya Sorumlusu Bulunamadı > " + request.DosyaSorumlusuUid;
                return response;
            }

            // The request values are copied onto the loaded entity itself. That entity is then
            // passed to Update and saved.
            LaboratuvarMapper.MapUpdateAdim1(request, entity, kullaniciDosyaSorumlusu);
            _laboratuvarRepository.Update(entity, request.Guncelleyen);
            var update = _laboratuvarRepository.SaveChanges();
            response.Status = update ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = LaboratuvarMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Switches a laboratory file link between active and inactive instead of setting an
        /// explicit value. Sending the same request twice therefore restores the original state.
        /// </summary>
        public LaboratuvarResponse UpdateLaboratuvarDosyasi(LaboratuvarDetayAdim3Request request)
        {
            LaboratuvarResponse response = new LaboratuvarResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // laboratuvar dosyasina bakıyoruz.
            LaboratuvarDosyasi entityLaboratuvarDosyalari = _laboratuvarDosyasiRepository.SelectFirst(x => x.DosyaUid == request.Uid);

            if (entityLaboratuvarDosyalari == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            else
            {
                // Negating Aktif flips the flag. For example, true becomes false on the first call
                // and true again on the second.
                entityLaboratuvarDosyalari.Aktif = !entityLaboratuvarDosyalari.Aktif;
                _laboratuvarDosyasiRepository.Update(entityLaboratuvarDosyalari, request.Guncelleyen);
            }

            bool update = _laboratuvarDosyasiRepository.SaveChanges();
            response.Status = update ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Deletes by a Uid predicate without loading or checking the record first, so the status
        /// comes only from what SaveChanges returns. Only the laboratory repository is touched
        /// here.
        /// </summary>
        public LaboratuvarResponse DeleteLaboratuvar(LaboratuvarRequest request)
        {
            LaboratuvarResponse response = new LaboratuvarResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _laboratuvarRepository.Delete(x => x.Uid == request.Uid);
            bool result = _laboratuvarRepository.SaveChanges();
            response.Status = result ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// The public entry point forwards to the private builder. That builder assembles the full
        /// detail view.
        /// </summary>
        public LaboratuvarResponse GetLaboratuvar(LaboratuvarRequest request)
        {
            return GetLaboratuvarResponse(request);
        }

        /// <summary>
        /// Builds the full laboratory view. It maps the laboratory first, then appends each related
        /// collection queried by the laboratory's Uid. This relies on the mapper returning a dto
        /// whose lists are already created, otherwise the Add calls below would throw. The check
        /// used here is IsNotValid, not the manipulation check used by the step-detail methods.
        /// </summary>
        private LaboratuvarResponse GetLaboratuvarResponse(LaboratuvarRequest request)
        {
            LaboratuvarResponse response = new LaboratuvarResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            Laboratuvar entity = _laboratuvarRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            LaboratuvarDto dto = LaboratuvarMapper.Map(entity);

            //Laboratuvar Belge Parametreleri
            var entityLabBelgeParamList = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == entity.Uid);
            // Each document parameter becomes one entry in BelgeParametreleri, in the order the
            // repository returns them.
            foreach (var item in entityLabBelgeParamList)
            {
                dto.BelgeParametreleri.Add(LaboratuvarBelgeParametresiMapper.Map(item));
            }

            //Laboratuvar Isbirligi Parametreleri
            var entityLabIsbirligiParamList = _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.LaboratuvarUid == entity.Uid);
            // Cooperation parameters are added in the same way, one dto per record.
            foreach (var item in entityLabIsbirligiParamList)
            {
                dto.IsbirligiParametreleri.Add(LaboratuvarIsbirligiParametresiMapper.Map(item));
            }

            //Laboratuvar Cihazları
            var entityLabCihazList = _laboratuvarCihaziRepository.SelectAll(x => x.LaboratuvarUid == entity.Uid);
            // Each device linked to the laboratory becomes one entry in LaboratuvarCihazlari.
            foreach (var item in entityLabCihazList)
            {
                dto.LaboratuvarCihazlari.Add(LaboratuvarCihaziMapper.Map(item));
            }

            //Laboratuvar Personelleri
            var entityLabPersonelList = _laboratuvarPersoneliRepository.SelectAll(x => x.LaboratuvarUid == entity.Uid);
            // Personnel dates are adjusted on the loaded entities before mapping, so the dto reads
            // the adjusted values.
            foreach (var item in entityLabPersonelList)
            {
                CultureInfo culture = new CultureInfo("tr-TR");
                item.PersonelIseBaslangicTarihi = (!string.IsNullOrEmpty(item.PersonelIseBaslangicTarihi.ToString(CultureInfo.InvariantCulture))) ? Convert.ToDateTime(item.PersonelIseBaslangicTarihi, culture) : new DateTime(0001, 01, 01);
                // A null exit date is replaced with 0001-01-01, which is DateTime.MinValue. The
                // mapped personnel entry therefore carries that date instead of null. A present
                // value is passed through Convert.ToDateTime with the Turkish culture.
                item.PersonelIstenCikisTarihi = (item.PersonelIstenCikisTarihi != null && !string.IsNullOrEmpty(item.PersonelIstenCikisTarihi.Value.ToString(CultureInfo.InvariantCulture))) ? Convert.ToDateTime(item.PersonelIstenCikisTarihi, culture) : new DateTime(0001, 01, 01);
                dto.LaboratuvarPersonelleri.Add(LaboratuvarPersoneliMapper.Map(item));
            }

            /*Laboratuvar Dosyaları*/
            var entityLabDosyaList = _laboratuvarDosyasiRepository.SelectAll(x => x.LaboratuvarUid == entity.Uid).OrderByDescending(x=>x.Id);
            foreach (var item in entityLabDosyaList)
            {
                dto.LaboratuvarDosyalari.Add(LaboratuvarDosyasiMapper.Map(item));
            }

            //Laboratuvar Ceza Başvuruları - Ceza Türleri
            var entityCezaBasvurusu = _cezaBasvurusuRepository.SelectFirst(x => x.LaboratuvarUid == entity.Uid);
            if (entityCezaBasvurusu != null)
            {
                // Every point record of that application becomes one entry in CezaTurleri. If the
                // laboratory has no application, this list keeps whatever the mapper put in it.
                var entityCezaBasvurusuPuanlari = _cezaBasvurusuPuaniRepository.SelectAll(x => x.CezaBasvurusuUid == entityCezaBasvurusu.Uid);
                foreach (var item in entityCezaBasvurusuPuanlari)
                {
                    dto.CezaTurleri.Add(CezaBasvurusuPuaniMapper.Map(item));
                }
            }

            // Success is set only after all related lists are filled. Any exception in the loops
            // escapes before a status is set.
            response.Item = dto;
            response.Status = ResponseStatus.Success;
            return response;
        }


        /// <summary>
        /// Returns only the mapped laboratory, without the related lists that GetLaboratuvar adds.
        /// Validation uses the manipulation check on the request's base fields.
        /// </summary>
        public LaboratuvarResponse GetLaboratuvarDetayAdim1(LaboratuvarDetayAdim1Request request)
        {
            LaboratuvarResponse response = new LaboratuvarResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            Laboratuvar entity = _laboratuvarRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = LaboratuvarMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Does the same lookup and mapping as GetLaboratuvarDetayAdim1 and differs only in the
        /// request type it accepts. A missing laboratory gives NotFound here too.
        /// </summary>
        public LaboratuvarResponse GetLaboratuvarDetayAdim2(LaboratuvarDetayAdim2Request request)
        {
            LaboratuvarResponse response = new LaboratuvarResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            Laboratuvar entity = _laboratuvarRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = LaboratuvarMapper.Map(entity);
            response.Status = ResponseStatus.Success;
            return response;
        }
    }
}
