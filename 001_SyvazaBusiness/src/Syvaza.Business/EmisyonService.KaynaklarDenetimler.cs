/*
 * Implements the pollution-source (Kaynak) and inspection (DenetimEmisyonImisyon) parts of the
 * emission service, as request-to-response operations backed by repositories. Every method first
 * runs the request's own validity check and returns InvalidRequest if it fails. Write methods map
 * the request onto an entity with a mapper, insert or update it, then turn the SaveChanges result
 * into Success or InvalidDatabase. The mapped Item is filled in only after a successful save. Read
 * methods map each entity found into the response's Items list, or map one entity into Item, and
 * then set Success.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System.Linq;

namespace Syvaza.Business
{
    public partial class EmisyonService : IEmisyonService
    {
        /// <summary>
        /// Creates a source and, when fuel type ids are supplied, attaches fuel-type rows to it in
        /// a second save after the source itself is saved.
        /// </summary>
        public KaynakResponse AddKaynak(KaynakRequest request)
        {
            var response = new KaynakResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Passing null as the existing entity makes the mapper build a new Kaynak instead of
            // filling one in.
            Kaynak entity = KaynakMapper.MapRequest(request, null);
            _kaynakRepository.Insert(entity, request.Guncelleyen);
            response.Status = _kaynakRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            // When fuel types are given, the status from the first save is replaced by the result
            // of the second save below, so the final status reflects the fuel-type save.
            if (request.YakitTurleri != null)
            {
                foreach (string yakit in request.YakitTurleri)
                {
                    // The lookup matches on the source Uid only, not on the fuel type, so each
                    // loop pass selects the first fuel-type row for this source, whichever it is,
                    // and either updates it or inserts a new one.
                    var kaynakYakit = _kaynakYakitTuruRepository.SelectFirst(x => x.KaynakUid == entity.Uid);
                    // Each string must parse as an Int32; Convert.ToInt32 throws FormatException
                    // on text such as "abc" and returns 0 for a null string. The mapped request
                    // carries Guncelleyen 1, while the repository calls below pass the caller's
                    // Guncelleyen.
                    KaynakYakitTuruRequest kyt= new KaynakYakitTuruRequest{Guncelleyen=1, YakitTuruId=System.Convert.ToInt32(yakit)};
                    if (kaynakYakit != null)
                    {
                        kaynakYakit = KaynakYakitTuruMapper.MapRequest(kyt, kaynakYakit,entity);
                        _kaynakYakitTuruRepository.Update(kaynakYakit, request.Guncelleyen);
                    }
                    else
                    {
                        kaynakYakit = KaynakYakitTuruMapper.MapRequest(kyt, null,entity);
                        _kaynakYakitTuruRepository.Insert(kaynakYakit, request.Guncelleyen);
                    }
                }
                response.Status = _kaynakYakitTuruRepository.SaveChanges()? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            }
           
            if (response.Status.IsSuccess)
            {
                response.Item = KaynakMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Loads the source by Uid, overwrites its fields from the request in place, and saves it.
        /// Returns NotFound when no source has that Uid.
        /// </summary>
        public KaynakResponse UpdateKaynak(KaynakRequest request)
        {
            var response = new KaynakResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            Kaynak entity = _kaynakRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            KaynakMapper.UpdateMapRequest(request, entity);
            _kaynakRepository.Update(entity, request.Guncelleyen);
            response.Status = _kaynakRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = KaynakMapper.Map(entity);
            }

            return response;
        }
        /// <summary>
        /// Deletes by a Uid predicate without checking first that the source exists, so the status
        /// depends only on what SaveChanges returns.
        /// </summary>
        public KaynakResponse DeleteKaynak(KaynakRequest request)
        {
            var response = new KaynakResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _kaynakRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _kaynakRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            return response;
        }
        public KaynakResponse GetKaynak(KaynakRequest request)
        {
            var response = new KaynakResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            Kaynak entity = _kaynakRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = KaynakMapper.Map(entity);
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// With a Uid that StringHelper accepts, this returns only the matching source. Otherwise
        /// it returns every source. In both cases the highest Id comes first.
        /// </summary>
        public KaynakResponse GetKaynaklar(KaynakRequest request)
        {
            var response = new KaynakResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities =
                StringHelper.IsUid(request.Uid) ?
                _kaynakRepository.SelectAll(x => x.Uid == request.Uid).OrderByDescending(x => x.Id)
                 : _kaynakRepository.SelectAll().OrderByDescending(x => x.Id);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // An empty result still ends in Success with an empty Items list.
            foreach (var entity in entities)
            {
                response.Items.Add(KaynakMapper.Map(entity));


            }
            response.Status = ResponseStatus.Success;

            return response;

        }
        /// <summary>
        /// Returns every fuel-type row whose KaynakUid equals the request's KaynakUid, in
        /// repository order with no sorting.
        /// </summary>
        public KaynakYakitTuruResponse GetKaynakYakitTurleri(KaynakYakitTuruRequest request)
        {
            var response = new KaynakYakitTuruResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _kaynakYakitTuruRepository.SelectAll(x => x.KaynakUid == request.KaynakUid);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(KaynakYakitTuruMapper.Map(entity));


            }
            response.Status = ResponseStatus.Success;

            return response;

        }

        /// <summary>
        /// Adds a site-sketch file record under an existing source. The parent source must be found
        /// first, because the mapper receives it along with the request.
        /// </summary>
        public KaynakTesisKrokisiResponse AddKaynakTesisKrokisiDosya(KaynakTesisKrokisiRequest request)
        {
            var response = new KaynakTesisKrokisiResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var kaynak = _kaynakRepository.SelectFirst(x => x.Uid == request.KaynakUid);
            if (kaynak == null)
            {
                // A missing parent is reported as InvalidRelatedEntity rather than NotFound, and
                // InnerDescription names the Uid that was searched for.
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Kaynak Bulunamadı > " + request.KaynakUid;
                return response;
            }
            var entity = KaynakTesisKrokisiMapper.MapRequest(request, null,kaynak);
            _kaynakTesisKrokisiRepository.Insert(entity, request.Guncelleyen);
            response.Status = _kaynakTesisKrokisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            
            if (response.Status.IsSuccess)
            {
                response.Item = KaynakTesisKrokisiMapper.Map(entity);
            }

            return response;
        }
        /// <summary>
        /// Lists the site-sketch records of one source, highest Id first.
        /// </summary>
        public KaynakTesisKrokisiResponse GetTesisKrokisiDosya(KaynakTesisKrokisiRequest request)
        {
            var response = new KaynakTesisKrokisiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = _kaynakTesisKrokisiRepository.SelectAll(x => x.KaynakUid == request.KaynakUid).OrderByDescending(x => x.Id);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(KaynakTesisKrokisiMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Inserts or updates an inspection. Before any write, every entity it refers to must be
        /// resolved.
        /// </summary>
        public DenetimEmisyonImisyonResponse AddEmisyonDenetim(DenetimEmisyonImisyonRequest request)
        {
            var response = new DenetimEmisyonImisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // The audit-report and cancellation files are optional. Each lookup runs even when its
            // Uid is null, but the request is rejected only when a non-null Uid matches no file.
            var denetimDosyasi = _dosyaRepository.SelectFirst(x => x.Uid == request.DenetimRaporuUid);
            if (request.DenetimRaporuUid != null)
            {
                if (denetimDosyasi == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Denetim Raporu Dosyası Bulunamadı > " + request.DenetimRaporuUid;
                    return response;
                }
            }
            var iptalDosyasi = _dosyaRepository.SelectFirst(x => x.Uid == request.IptalDosyasiUid);
            if (request.IptalDosyasiUid != null)
            {
                if (iptalDosyasi == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Iptal Dosyası Bulunamadı > " + request.IptalDosyasiUid;
                    return response;
                }
            }

            // The laboratory is required, so an unknown or missing LaboratuvarUid ends the call
            // with NotFound.
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
              
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }
            // The same OlcumNumarasiUid is looked up in the emission, immission and
            // noise-vibration repositories, and all three results go to the mapper. Only the one
            // chosen by DenetimTuruId has to exist.
            var emisyon = _emisyonRepository.SelectFirst(x => x.Uid == request.OlcumNumarasiUid);
            var imisyon = _imisyonRepository.SelectFirst(x => x.Uid == request.OlcumNumarasiUid);
            var gurultuTitresim = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.OlcumNumarasiUid);
            // DenetimTuru decides which lookup must succeed. For example, if DenetimTuruId equals
            // DenetimTuru.Imisyon.Value and the Uid matches only an emission record, the imisyon
            // lookup is null and the call returns NotFound. Any type id other than Emisyon or
            // Imisyon requires a noise-vibration record.
            if (request.DenetimTuruId == DenetimTuru.Emisyon.Value)
            {
                if (emisyon == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    response.Status.InnerDescription = "Ölçüm Numarası Bulunamadı>" + request.OlcumNumarasiUid;
                    return response;
                }
            }
            else if (request.DenetimTuruId == DenetimTuru.Imisyon.Value)
            {
                if (imisyon == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    response.Status.InnerDescription = "Ölçüm Numarası Bulunamadı >" + request.OlcumNumarasiUid;
                    return response;
                }
            }
            else if (gurultuTitresim == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription  = "Gürültü Titreşim Ölçüm Numarası Bulunamadı >" + request.OlcumNumarasiUid;
                return response;
            }
            // The request Uid decides between insert and update: an unknown Uid creates a new
            // inspection, and an existing one is changed in place.
            DenetimEmisyonImisyon entity = _denetimEmisyonImisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                entity = DenetimEmisyonImisyonMapper.MapRequest(request, null,laboratuvar,denetimDosyasi,iptalDosyasi,emisyon, imisyon, gurultuTitresim);
                _denetimEmisyonImisyonRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                // The mapper's return value is ignored here because it fills in the entity that
                // was passed to it.
                DenetimEmisyonImisyonMapper.MapRequest(request, entity, laboratuvar, denetimDosyasi, iptalDosyasi, emisyon, imisyon, gurultuTitresim);
                _denetimEmisyonImisyonRepository.Update(entity, request.Guncelleyen);
            }

            response.Status = _denetimEmisyonImisyonRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = DenetimEmisyonImisyonMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Returns all inspections, highest Id first. Apart from the base validity check, the
        /// request does not filter the results.
        /// </summary>
        public DenetimEmisyonImisyonResponse GetEmisyonDenetimler(DenetimEmisyonImisyonRequest request)
        {
            var response= new DenetimEmisyonImisyonResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var entities = _denetimEmisyonImisyonRepository.SelectAll().OrderByDescending(x => x.Id);
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var denetimEmisyonImisyon in entities)
            {
                response.Items.Add(DenetimEmisyonImisyonMapper.Map(denetimEmisyonImisyon));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }
    }
}
