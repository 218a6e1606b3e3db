/*
 * Serves the laboratory staff lookups and the laboratory device insert, update and delete
 * operations of the laboratory service. Every method first checks the request with one of its
 * validation helpers and returns InvalidRequest at once if that fails. It then queries one or two
 * repositories, converts entities to contract models through the matching mapper and sets a
 * ResponseStatus. Reads only filter and map. The write methods stage a change on the device
 * repository and report Success or InvalidDatabase from the boolean that SaveChanges returns.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        #region Get Methods

        //Gelen Uid li laboratuvarda çalışan personelleri görmek için

        public LaboratuvarPersoneliResponse GetLaboratuvarPersonelleri(Contract.Models.Request.LaboratuvarPersoneliRequest request)
        {
            var response = new LaboratuvarPersoneliResponse();
            // Only basic validation happens here; a failed check returns the empty response with
            // InvalidRequest and no query runs.
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // When LaboratuvarUid passes StringHelper.IsUid, the list is limited to that
            // laboratory; otherwise staff of all laboratories come back. Both branches keep only
            // active rows whose start date has passed and whose leaving date is either unset or
            // not yet reached, so a person who left yesterday is dropped while one leaving
            // tomorrow is kept. DateTime.Now is read inside the filter, so the window is measured
            // against the current local time. The highest Id comes first.
            var result = StringHelper.IsUid(request.LaboratuvarUid) ? _laboratuvarPersoneliRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.Aktif && x.PersonelIseBaslangicTarihi <= DateTime.Now && (x.PersonelIstenCikisTarihi >= DateTime.Now || x.PersonelIstenCikisTarihi == null)).OrderByDescending(x => x.Id) :
                                                         _laboratuvarPersoneliRepository.SelectAll(x => x.Aktif && x.PersonelIseBaslangicTarihi <= DateTime.Now && (x.PersonelIstenCikisTarihi >= DateTime.Now || x.PersonelIstenCikisTarihi == null)).OrderByDescending(x => x.Id);

            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // A query that matches nothing still ends in Success, with an empty Items list.
            foreach (var entity in result)
            {
                response.Items.Add(LaboratuvarPersoneliMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;

        }
        
        /// <summary>
        /// Builds a key-value list of chosen staff: each key is the staff Uid and each value joins
        /// name, surname, a dash and the phone number. For example, Ad "A", Soyad "B" and Telefon
        /// "123" give "A B - 123".
        /// </summary>
        public List<KeyValue> GetYetkiliLaboratuvarPersonelleri(Contract.Models.Request.LaboratuvarPersoneliRequest request)
        {
            var response = new LaboratuvarPersoneliResponse();

            // An invalid request yields an empty list, so callers cannot tell it apart from a
            // request whose Uids match nothing.
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }

            // Only rows whose Uid appears in request.Uids are taken, with no laboratory, activity
            // or date filter.
            var result = _laboratuvarPersoneliRepository.SelectAll(x => request.Uids.Contains(x.Uid)).Select(xx => new KeyValue()
            {
                Key = xx.Uid,
                Value = xx.Ad+" "+xx.Soyad+" - "+ xx.Telefon
            }).Distinct().ToList();

            response.Status = ResponseStatus.Success;
            return result;

        }

        //LaboratuvarEmisyonGorevi olan
        public LaboratuvarPersoneliGoreviResponse GetEmisyonLaboratuvarPersoneliGorevleri(Contract.Models.Request.LaboratuvarPersoneliGoreviRequest request)
        {
            var response = new LaboratuvarPersoneliGoreviResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Returns every task row of the laboratory that carries the emission measurement
            // officer task, without an activity filter or ordering.
            var result = _laboratuvarPersoneliGoreviRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.GorevId == Gorev.EmisyonOlcumSorumlusu.Value);

            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in result)
            {
                response.Items.Add(LaboratuvarPersoneliGoreviMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;

        }
        //LaboratuvarİmisyonGorevi olan
        public LaboratuvarPersoneliGoreviResponse GetImisyonLaboratuvarPersoneliGorevleri(Contract.Models.Request.LaboratuvarPersoneliGoreviRequest request)
        {
            var response = new LaboratuvarPersoneliGoreviResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Same shape as the emission query, matched on the ImisyonOlcumSorumlusu task instead.
            var result = _laboratuvarPersoneliGoreviRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.GorevId == Gorev.ImisyonOlcumSorumlusu.Value);

            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in result)
            {
                response.Items.Add(LaboratuvarPersoneliGoreviMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;

        }
        //LaboratuvarGurultuGorevi olan
        public LaboratuvarPersoneliGoreviResponse GetGurultuLaboratuvarPersoneliGorevleri(Contract.Models.Request.LaboratuvarPersoneliGoreviRequest request)
        {
            var response = new LaboratuvarPersoneliGoreviResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Same shape again, matched on the GurultuOlcumSorumlusu task.
            var result = _laboratuvarPersoneliGoreviRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.GorevId == Gorev.GurultuOlcumSorumlusu.Value);

            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in result)
            {
                response.Items.Add(LaboratuvarPersoneliGoreviMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;

        }

        public LaboratuvarPersoneliResponse GetIrtibatKurulacakLabPersonelleri(Contract.Models.Request.LaboratuvarPersoneliRequest request)
        {
            var response = new LaboratuvarPersoneliResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Uses the same laboratory choice and employment-date window as
            // GetLaboratuvarPersonelleri and also keeps only staff flagged as the contact person.
            // Unlike that method, the result is not ordered.
            var result = StringHelper.IsUid(request.LaboratuvarUid) ? _laboratuvarPersoneliRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.Aktif && x.IrtibatKurulacakKisi && x.PersonelIseBaslangicTarihi <= DateTime.Now && (x.PersonelIstenCikisTarihi >= DateTime.Now || x.PersonelIstenCikisTarihi == null)) :
                                                                      _laboratuvarPersoneliRepository.SelectAll(x => x.Aktif && x.IrtibatKurulacakKisi && x.PersonelIseBaslangicTarihi <= DateTime.Now && (x.PersonelIstenCikisTarihi >= DateTime.Now || x.PersonelIstenCikisTarihi == null));

            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in result)
            {
                response.Items.Add(LaboratuvarPersoneliMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;

        }

        public LaboratuvarPersoneliGoreviResponse GetLaboratuvarPersoneliGorevi(Contract.Models.Request.LaboratuvarPersoneliGoreviRequest request)
        {
            var response = new LaboratuvarPersoneliGoreviResponse();
            // This method checks with IsBaseNotValidToManipulate rather than IsBaseNotValid, and
            // then reads the laboratory from request.Uid, not from a LaboratuvarUid field.
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Returns all task rows of one person in one laboratory, active or not, with the
            // highest Id first.
            var result = _laboratuvarPersoneliGoreviRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.PersonelUid == request.PersonelUid).OrderByDescending(x => x.Id);

            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in result)
            {
                response.Items.Add(LaboratuvarPersoneliGoreviMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        //Laboratuvar Kalite Müdürü unvanı olan aktif bir çalışanın getirilmesi için

        public LaboratuvarPersoneliResponse GetLaboratuvarPersoneliKaliteMuduru(LaboratuvarRequest request)
        {
            var response = new LaboratuvarPersoneliResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // This is a two-step lookup: first the first active task row in the laboratory
            // carrying the KaliteYoneticisi task, then the staff record that row points to. If
            // several active rows carry that task, whichever SelectFirst returns wins.
            var labPersonelGorevEntity = _laboratuvarPersoneliGoreviRepository.SelectFirst(x=>x.LaboratuvarUid==request.Uid && x.Aktif && x.GorevId==Gorev.KaliteYoneticisi.Value);

            if(labPersonelGorevEntity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // The staff record must belong to the same laboratory. Its own Aktif flag and
            // employment dates are not checked; only the task row's Aktif flag was.
            var result = _laboratuvarPersoneliRepository.SelectFirst(x => x.LaboratuvarUid == request.Uid && x.Uid == labPersonelGorevEntity.PersonelUid );
            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
       
            // The single match goes into Item, not Items.
            response.Item = LaboratuvarPersoneliMapper.Map(result);
            response.Status = ResponseStatus.Success;
            return response;

        }

        public LaboratuvarPersoneliUnvaniResponse GetLaboratuvarPersoneliUnvani(Contract.Models.Request.LaboratuvarPersoneliUnvaniRequest request)
        {
            var response = new LaboratuvarPersoneliUnvaniResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Returns the title rows for one person in one laboratory, highest Id first, following
            // the same pattern as GetLaboratuvarPersoneliGorevi.
            var result = _laboratuvarPersoneliUnvaniRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.PersonelUid == request.PersonelUid).OrderByDescending(x => x.Id);

            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in result)
            {
                response.Items.Add(LaboratuvarPersoneliUnvaniMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion Get Methods

        #region Insert Methods

        public LaboratuvarCihaziResponse AddLaboratuvarCihazi(LaboratuvarCihaziRequest request)
        {
            var response = new LaboratuvarCihaziResponse();
            // Insert uses the full IsNotValid check, while update and delete use
            // IsBaseNotValidToManipulate.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // The device must belong to an existing laboratory; when none is found, the missing
            // Uid is appended to the status's InnerDescription.
            var labEntity = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (labEntity == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            // Passing null as the existing entity, together with the loaded laboratory, lets the
            // mapper build a new device tied to that laboratory.
            var entity = LaboratuvarCihaziMapper.MapRequest(request, null, labEntity);
            // Guncelleyen is passed to the repository as the acting user for the insert.
            _laboratuvarCihaziRepository.Insert(entity, request.Guncelleyen);
            // The insert is only staged until SaveChanges. A false result becomes InvalidDatabase,
            // and Item stays unset.
            response.Status = _laboratuvarCihaziRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess) response.Item = LaboratuvarCihaziMapper.Map(entity);
            return response;
        }

        #endregion Insert Methods

        #region Update Methods

        public LaboratuvarCihaziResponse UpdateLaboratuvarCihazi(Contract.Models.Request.LaboratuvarCihaziRequest request)
        {
            var response = new LaboratuvarCihaziResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // The device is found by its own Uid alone, with no laboratory condition.
            var entity = _laboratuvarCihaziRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // Here the existing entity and a null laboratory go to the mapper, and its return
            // value is ignored. The request values therefore reach the database only through what
            // the mapper writes into this instance.
            LaboratuvarCihaziMapper.MapRequest(request, entity, null);
            _laboratuvarCihaziRepository.Update(entity, request.Guncelleyen);
            // Item is filled from the saved entity only when SaveChanges reports success.
            response.Status = _laboratuvarCihaziRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess) response.Item = LaboratuvarCihaziMapper.Map(entity);

            return response;
        }

        #endregion Update Methods



        #region Delete Methods
        public LaboratuvarCihaziResponse DeleteLaboratuvarCihazi(Contract.Models.Request.LaboratuvarCihaziRequest request)
        {
            var response = new LaboratuvarCihaziResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Deletes by predicate without loading the device first, so there is no NotFound
            // branch and SaveChanges alone decides the status.
            _laboratuvarCihaziRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _laboratuvarCihaziRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        #endregion Delete Methods

    }
}
