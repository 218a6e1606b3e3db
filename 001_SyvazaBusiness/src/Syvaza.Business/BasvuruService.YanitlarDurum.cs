/*
 * Reads, counts and updates Basvuru records and their child rows for the BasvuruService partial
 * class, using repository fields shared across the class and static mappers that turn entities
 * into DTOs. Most methods follow one pattern: validate the request, return early with
 * InvalidRequest or NotFound, then load, map and set Success. GetBasvuruResponse assembles a
 * Basvuru DTO with its five child collections. AddYeterlikLaboratuvarBelgeDosyasi saves a change
 * and then calls GetBasvuruResponse, so its caller gets the refreshed full record. StatuGuncelle
 * is the other method that writes; it saves through the same repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvaza.Core.Models;
using Syvaza.Contract;
using Syvaza.Contract.Models.Response;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;

using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models;
using Syvaza.Data;
using Syvaza.Data.Repository;
using Syvaza.Data.Entity;
using Syvaza.Core;
using Syvaza.Business.Mappers;
using Syvaza.Contract.Enumerations;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {

        /// <summary>
        /// Builds the full Basvuru DTO: the record found by request.Uid plus five child sets, each
        /// filtered by the parent's Uid and copied in descending Id order.
        /// AddYeterlikLaboratuvarBelgeDosyasi uses it to return state after a save.
        /// </summary>
        private BasvuruResponse GetBasvuruResponse(BasvuruRequest request) {

                var response = new BasvuruResponse();

                if (request.IsNotValid())
                {
                    response.Status = ResponseStatus.InvalidRequest;
                    return response;
                }                 

                var entity = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);

                if (entity == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    return response;
                }

                // The children are added to the collections of this mapped DTO, so the mapper must
                // return them initialised and not null.
                var dto = BasvuruMapper.Map(entity);

                // The query is deferred and runs in the foreach below; ordering by Id descending
                // turns rows with Ids 3, 7, 5 into 7, 5, 3.
                var parametreler = from s in _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == entity.Uid, false)
                                   orderby s.Id descending
                                select s;

                foreach (var parametre in parametreler)
                {
                    dto.BelgeParametreleri.Add(BasvuruBelgeParametresiMapper.Map(parametre));
                }

                // Same filter and ordering for the Isbirligi parameters; an empty set leaves that
                // collection empty and the call still succeeds.
                var parametreler2 = from s in _basvuruIsbirligiParametresiRepository.SelectAll(x => x.BasvuruUid == entity.Uid, false)
                                    orderby s.Id descending
                                    select s;

                foreach (var parametre in parametreler2)
                {
                    dto.IsbirligiParametreleri.Add(BasvuruIsbirligiParametresiMapper.Map(parametre));
                }


                var cihazlar = from s in _basvuruLaboratuvarCihaziRepository.SelectAll(x => x.BasvuruUid == entity.Uid, false)
                               orderby s.Id descending
                               select s;

                foreach (var cihaz in cihazlar)
                {
                    dto.LaboratuvarCihazlari.Add(BasvuruLaboratuvarCihaziMapper.Map(cihaz));
                }

                var personeller = from s in _basvuruLaboratuvarPersoneliRepository.SelectAll(x => x.BasvuruUid == entity.Uid, false)
                                  orderby s.Id descending
                                  select s;

                foreach (var personel in personeller)
                {
                    dto.LaboratuvarPersonelleri.Add(BasvuruLaboratuvarPersoneliMapper.Map(personel));
                }

                // The file rows follow the same pattern as the device and staff rows above.
                var basvuruDosyalari = from s in _basvuruLaboratuvarDosyasiRepository.SelectAll(x => x.BasvuruUid == entity.Uid, false)
                                        orderby s.Id descending
                                        select s;

               foreach (var parametre in basvuruDosyalari)
                {
                    dto.LaboratuvarDosyalari.Add(BasvuruLaboratuvarDosyasiMapper.Map(parametre));
                }

                response.Item = dto;
                response.Status = ResponseStatus.Success;
                return response;
        }

        /// <summary>
        /// Looks up one document parameter by its own Uid, unlike
        /// GetBasvuruEklenecekBelgeParametresi, which treats request.Uid as the owning BasvuruUid
        /// and returns a list.
        /// </summary>
        private BasvuruYeterlikBelgeParametresiResponse GetBasvuruBelgeParametresiResponse(BasvuruYeterlikBelgeParametresiRequest request)
        {

            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            
            var entity = _basvuruBelgeParametresiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            var dto = BasvuruBelgeParametresiMapper.Map(entity);

            response.Item = dto;
            response.Status = ResponseStatus.Success;
            return response;
         
        }

        /// <summary>
        /// Lists a Basvuru's document parameters, highest Id first, and adds the linked
        /// test-instruction file and measurement-uncertainty file to each before mapping. When no
        /// parameters match, it returns Success with empty Items.
        /// </summary>
        public BasvuruYeterlikBelgeParametresiResponse GetBasvuruEklenecekBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request) {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entitys = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid, false).OrderByDescending(x => x.Id);

            if (entitys == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entitys) {
                // This runs one lookup per parameter. SelectFirst returns a single record, so only
                // one instruction file's name, Id and Uid are copied even if several exist.
                var belgeParamDeneyTalimatlari = _belgeParamDeneyTalimatlariRepository.SelectFirst(x => x.BelgeParametresiUid == entity.Uid);

                if (belgeParamDeneyTalimatlari != null) {
                    // These fields are set on the loaded entity in memory only; the method never
                    // calls SaveChanges, so they exist just for the mapper.
                    entity.DeneyTalimatlari = belgeParamDeneyTalimatlari.DosyaAdi;
                    entity.DeneyTalimatlariId = belgeParamDeneyTalimatlari.Id;
                    entity.DeneyTalimatlariUid = belgeParamDeneyTalimatlari.DosyaUid;
                }
                var belgeParamOlcumBelirsizligiVeMetotTeyidi = _belgeParamOlcumBelirsizligiRepository.SelectFirst(x => x.BelgeParametresiUid == entity.Uid);
                if (belgeParamOlcumBelirsizligiVeMetotTeyidi != null) {
                    entity.OlcumBelirsizligiveMetotTeyidi = belgeParamOlcumBelirsizligiVeMetotTeyidi.DosyaAdi;
                    entity.OlcumBelirsizligiveMetotTeyidiId = belgeParamOlcumBelirsizligiVeMetotTeyidi.Id;
                    entity.OlcumBelirsizligiveMetotTeyidiUid = belgeParamOlcumBelirsizligiVeMetotTeyidi.DosyaUid;
                }
                var dto = BasvuruBelgeParametresiMapper.Map(entity);
                response.Items.Add(dto);
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        /// <summary>
        /// Same listing as above for parameters to be removed, with no file enrichment; no matches
        /// gives Success with empty Items.
        /// </summary>
        public BasvuruYeterlikCikarilacakBelgeParametreleriResponse GetBasvuruCikarilacakBelgeParametresi(BasvuruYeterlikCikarilacakBelgeParametresiRequest request)
        {

            var response = new BasvuruYeterlikCikarilacakBelgeParametreleriResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entitys = _basvuruCikarilacakBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid, false).OrderByDescending(x => x.Id);

            if (entitys == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entitys) {
                var dto = BasvuruCikarilacakBelgeParametresiMapper.Map(entity);
                response.Items.Add(dto);
            }
            
            response.Status = ResponseStatus.Success;
            return response;

        }
        /// <summary>
        /// Validates with IsBaseNotValidToManipulate rather than IsNotValid and maps only the
        /// top-level record, so the child collections filled by GetBasvuruResponse are not loaded
        /// here.
        /// </summary>
        public BasvuruResponse GetBasvurudanDenetim(BasvuruRequest request) {
            var response = new BasvuruResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var entity = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = BasvuruMapper.Map(entity);

            response.Status = ResponseStatus.Success;

            return response;
        }
        /// <summary>
        /// Counts Basvuru records of type Yeterlik and returns the number as one BildirimDto in
        /// Items.
        /// </summary>
        public BildirimResponse getBasvuruAdet(BasvuruRequest request)
        {

            var response = new BildirimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // TesisId 0 means no facility filter: with TesisId 12 only that facility's Yeterlik
            // records are counted, and with 0 every Yeterlik record is counted.
            var basvuruAdet = request.TesisId != 0 ? _basvuruRepository.SelectAll(x => x.TesisId == request.TesisId && x.TipId == BasvuruTipi.Yeterlik.Value, false).Count() : _basvuruRepository.SelectAll(x => x.TipId == BasvuruTipi.Yeterlik.Value, false).Count();

            BildirimDto dto = new BildirimDto();
            dto.Adet = basvuruAdet;
            response.Items.Add(dto);
            response.Status = ResponseStatus.Success;

            return response;

        }
        /// <summary>
        /// Sets a Basvuru's status from request.StatuId, storing both the numeric value and the
        /// display name of the matching BasvuruStatusu.
        /// </summary>
        public BasvuruResponse StatuGuncelle(BasvuruYeterlikGenelBilgilerRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // The value and its display name come from the same enumeration lookup, so StatuId and
            // Statu stay consistent with each other.
            entity.StatuId = Syvaza.Core.Enumerations.Enumeration.FromValue<Syvaza.Contract.Enumerations.BasvuruStatusu>(request.StatuId).Value;
            entity.Statu = Syvaza.Core.Enumerations.Enumeration.FromValue<Syvaza.Contract.Enumerations.BasvuruStatusu>(request.StatuId).DisplayName;
            // Guncelleyen is passed to the repository as the updating user.
            _basvuruRepository.Update(entity, request.Guncelleyen);

            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Item is mapped only after a successful save; on InvalidDatabase the caller gets no
            // Item.
            if (response.Status.IsSuccess) {
                response.Item = BasvuruMapper.Map(entity);
            }
            return response;
        }
        /// <summary>
        /// Attaches an uploaded file to a Basvuru. Both the file and the Basvuru must exist;
        /// otherwise InvalidRelatedEntity is returned with the missing Uid in InnerDescription.
        /// </summary>
        public BasvuruResponse AddYeterlikLaboratuvarBelgeDosyasi(BasvuruYeterlikLaboratuvarBelgesiRequest request)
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
                response.Status.InnerDescription = "Dosya Bulunamadı > " + request.DosyaUid;
                return response;
            }

            Basvuru basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.BasvuruUid);
            if (basvuru == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Başvuru Bulunamadı > " + request.BasvuruUid;
                return response;
            }

            // The mapper combines the request with the loaded Basvuru into the entity that is
            // updated and saved.
            var basvuruentity = BasvuruLaboratuvarDosyasiMapper.MapBelgeRequest(request, basvuru);
                _basvuruRepository.Update(basvuruentity, request.Guncelleyen);

                response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                // A failed save returns InvalidDatabase at once without re-reading the record.
                if (!response.Status.IsSuccess) return response;

                // After a successful save the record is read again with its child collections, and
                // that response, status included, is what the caller receives.
                var getrequest = GetBasvuruRequest(request.BasvuruUid,request.Guncelleyen);

                var result = GetBasvuruResponse(getrequest);

                return result;

            

        }

        /// <summary>
        /// Takes no request and does no validation; it returns every active Basvuru in
        /// BelgeOnaySureci status, and an empty Items list still counts as Success.
        /// </summary>
        public BasvuruResponse GetBasvurularForDYSService()
        {
            var response = new BasvuruResponse();

            var entitys = _basvuruRepository.SelectAll(x => x.Aktif && x.StatuId == BasvuruStatusu.BelgeOnaySureci.Value, false);

            foreach (var entity in entitys)
            {
                response.Items.Add(BasvuruMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Returns Uid and LaboratuvarAdi pairs for the Basvuru records that have a non-deleted
        /// document parameter whose MKPMUid equals request.Uid. An invalid request also yields an
        /// empty list, so callers cannot tell it apart from a request with no matches.
        /// </summary>
        public List<KeyValue> GetBasvurularByMKPM(BaseRequest request)
        {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }

            // Distinct makes a Basvuru with several matching parameters appear once: BasvuruUids
            // A, A, B become A, B. ToList loads the list before the Contains filter in the next
            // query.
            var basvuruUids = _basvuruBelgeParametresiRepository.SelectAll(x => x.MKPMUid == request.Uid && x.IsDeleted == false).Select(x => x.BasvuruUid).Distinct().ToList();

            // Each pair has the Basvuru Uid as Key and LaboratuvarAdi as Value.
            var result = _basvuruRepository.SelectAll(x => basvuruUids.Contains(x.Uid)).Select(x => new KeyValue() { Key = x.Uid, Value = x.LaboratuvarAdi }).ToList();

            response.Status = ResponseStatus.Success;

            return result;
        }
      
    }
}
