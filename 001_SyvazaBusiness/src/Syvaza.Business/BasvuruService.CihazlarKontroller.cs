/*
 * Handles a set of operations on applications and their laboratory devices. It flags a staff
 * document as deleted, adds, updates, deletes and lists the devices on an application, and checks
 * for duplicate lab names, serial numbers and ID numbers. It also checks whether an application
 * can be completed. Most methods follow the same path: build an empty response, validate the
 * request, query a repository field shared across the partial class, map entities through the
 * static mappers, and set Status. Writes map the boolean from SaveChanges to Success or
 * InvalidDatabase. The completion check instead uses the shared _connectionString to call a stored
 * procedure directly.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// Looks for the file/person pair in three tables in a fixed order: the SGK document
        /// repository, then _personelEgitimRepository, then _personelSertifikaRepository. Only the
        /// first table with a match is touched: its row gets IsDeleted set and is saved. When none
        /// of the three has a match, Status is left as the new response set it.
        /// </summary>
        public PersonelSGKBelgeleriResponse UpdatePersonelDosyasi(PersonelSGKBelgeleriRequest request)
        {
            var response = new PersonelSGKBelgeleriResponse();

            // SelectFirst means only one row is flagged, even if several rows share the same
            // DosyaUid and PersonelUid.
            var toDelete = _personelSGKBelgeleriRepository.SelectFirst(x => x.DosyaUid == request.DosyaUid && x.PersonelUid == request.PersonelUid);

            if (toDelete is null)
            {
                var sertifika = _personelEgitimRepository.SelectFirst(x => x.DosyaUid == request.DosyaUid && x.PersonelUid == request.PersonelUid);
                if (sertifika is null)
                {
                    var egitim = _personelSertifikaRepository.SelectFirst(x => x.DosyaUid == request.DosyaUid && x.PersonelUid == request.PersonelUid);

                    if (egitim != null)
                    {
                        egitim.IsDeleted = true;
                        _personelSertifikaRepository.Update(egitim, request.Guncelleyen);
                        response.Status = _personelSertifikaRepository.SaveChanges()
                        ? ResponseStatus.Success
                        : ResponseStatus.InvalidDatabase;
                    }
                    
                }
                else
                {
                    sertifika.IsDeleted = true;
                    _personelEgitimRepository.Update(sertifika, request.Guncelleyen);
                    response.Status = _personelEgitimRepository.SaveChanges()
                    ? ResponseStatus.Success
                    : ResponseStatus.InvalidDatabase;
                }
            }
            else
            {
                toDelete.IsDeleted = true;
                _personelSGKBelgeleriRepository.Update(toDelete, request.Guncelleyen);
                response.Status = _personelSGKBelgeleriRepository.SaveChanges()
                    ? ResponseStatus.Success
                    : ResponseStatus.InvalidDatabase;
            }


            return response;
        }

        public BasvuruResponse AddYeterlikLaboratuvarCihazi(BasvuruYeterlikLaboratuvarCihaziRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // A matching Uid makes this an update; otherwise it is an insert. Both paths go
            // through the same mapper, which either fills the existing entity or builds a new one
            // when given null.
            var toUpdate = _basvuruLaboratuvarCihaziRepository.SelectFirst(x => x.Uid == request.Uid);

            if (toUpdate is null)
            {
                toUpdate = BasvuruLaboratuvarCihaziMapper.MapRequest(request, null);
                _basvuruLaboratuvarCihaziRepository.Insert(toUpdate, request.Guncelleyen);
            }
            else
            {
                BasvuruLaboratuvarCihaziMapper.MapRequest(request, toUpdate);
                _basvuruLaboratuvarCihaziRepository.Update(toUpdate, request.Guncelleyen);
            }

            response.Status = _basvuruLaboratuvarCihaziRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            // On a failed save the bare response with InvalidDatabase is returned. Reloading the
            // application only happens after the device row is stored.
            if (!response.Status.IsSuccess) return response;

            // On success the caller gets the application response rebuilt from request.BasvuruUid,
            // not the device alone, so the result includes the changed device list.
            var innerRequest = GetBasvuruRequest(request.BasvuruUid, request.Guncelleyen);

            var innerResponse = GetBasvuruResponse(innerRequest);

            return innerResponse;
        }

        public BasvuruResponse DeleteYeterlikLaboratuvarCihazi(BasvuruYeterlikLaboratuvarCihaziRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // No lookup comes before the delete, so an unknown Uid is never reported as NotFound.
            // The status comes only from SaveChanges.
            _basvuruLaboratuvarCihaziRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _basvuruLaboratuvarCihaziRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            return response;
        }

        public BasvuruYeterlikLaboratuvarCihaziResponse GetBasvuruLaboratuvarCihazi(BasvuruYeterlikLaboratuvarCihaziRequest request)
        {
            var response = new BasvuruYeterlikLaboratuvarCihaziResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // A single device is read by its own Uid, with no filter on Aktif or usage dates.
            var toGet = _basvuruLaboratuvarCihaziRepository.SelectFirst(x => x.Uid == request.Uid);

            if (toGet is null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = BasvuruLaboratuvarCihaziMapper.Map(toGet);

            response.Status = ResponseStatus.Success;
            return response;

        }

        public BasvuruYeterlikLaboratuvarCihaziResponse GetBasvuruLaboratuvarCihazlari(BasvuruYeterlikLaboratuvarCihaziRequest request)
        {
            var response = new BasvuruYeterlikLaboratuvarCihaziResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // request.Uid means two things here. If StringHelper.IsUid accepts it, it is used as
            // the application Uid. Otherwise the filter is dropped and devices from every
            // application are returned. Either way, a device must be active and currently in use.
            // For example, KullanimBaslangic yesterday with KullanimBitis null is kept, while
            // KullanimBitis yesterday is left out. Results are ordered newest Id first.
            var toGet = StringHelper.IsUid(request.Uid)
            ? _basvuruLaboratuvarCihaziRepository
                .SelectAll(x => x.BasvuruUid == request.Uid
                                && x.Aktif
                                && x.KullanimBaslangic <= DateTime.Now
                                && (x.KullanimBitis >= DateTime.Now || x.KullanimBitis == null))
                .OrderByDescending(x => x.Id)
            : _basvuruLaboratuvarCihaziRepository
                .SelectAll(x => x.Aktif
                                && x.KullanimBaslangic <= DateTime.Now
                                && (x.KullanimBitis >= DateTime.Now || x.KullanimBitis == null))
                .OrderByDescending(x => x.Id);



            // An empty match still reaches Success with an empty Items list, so callers must check
            // the count themselves.
            if (toGet is null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in toGet)
            {
                response.Items.Add(BasvuruLaboratuvarCihaziMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        public BasvuruTamamlaResponse YeterlikTamamlaKontrol(BasvuruTamamlaRequest request)
        {
            var response = new BasvuruTamamlaResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The application must exist before the stored procedure runs. A missing Uid returns
            // NotFound without opening a connection.
            var entity = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            var connectionString = _connectionString;

            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    // This goes straight to ADO.NET rather than a repository. The procedure gets
                    // the application Uid as a parameter and is read as a single scalar.
                    SqlCommand cmd = new SqlCommand("EXEC BasvuruKontrol @basvuruUid", connection);
                    cmd.Parameters.AddWithValue("@basvuruUid", request.Uid);
                    connection.Open();

                    object returnValue = cmd.ExecuteScalar();

                    if (returnValue is null)
                    {
                        response.Status = ResponseStatus.Invalid;
                        return response;
                    }

                    // Only a value whose string form parses as true passes. A SQL bit arrives as a
                    // bool and prints as "True", which passes. An integer 1 prints as "1", fails
                    // bool.TryParse, and yields Invalid, just like false or null.
                    if (!bool.TryParse(returnValue.ToString(), out var status) || !status)
                    {
                        response.Status = ResponseStatus.Invalid;
                        return response;
                    }
                }
            }
            catch (Exception)
            {
                response.Status = ResponseStatus.InvalidDatabase;
                return response;
            }

            response.Status = ResponseStatus.Success;
            if (response.Status.IsSuccess)
            {
                // The mapped entity is the one read before the procedure ran, so it reflects the
                // application's state at that moment.
                response.Item = BasvuruMapper.Map(entity);
            }

            return response;
        }

        public BasvuruYeterlikLaboratuvarCihaziResponse GetYeterlikAdim7(BasvuruYeterlikLaboratuvarCihaziRequest request)
        {
            var response = new BasvuruYeterlikLaboratuvarCihaziResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Unlike GetBasvuruLaboratuvarCihazlari, this returns every device on
            // request.BasvuruUid regardless of Aktif or usage dates, newest Id first.
            var toGet = _basvuruLaboratuvarCihaziRepository
                .SelectAll(x => x.BasvuruUid == request.BasvuruUid)
                .OrderByDescending(x => x.Id);

            if (toGet is null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in toGet)
            {
                response.Items.Add(BasvuruLaboratuvarCihaziMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;


        }

        public LaboratuvarResponse UnvanVarmiBasvuru(BasvuruYeterlikGenelBilgilerRequest request)
        {
            var response = new LaboratuvarResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Both sides are lowercased, so the match is a case-insensitive substring match. For
            // example, "test" matches an active lab named "ABC Test Lab".
            var lower = request.LaboratuvarAdi.ToLower();

            // Labs carrying the request's own BasvuruNumarasi are excluded, so the application's
            // own lab does not count as a clash. A non-empty Items list with Success is the signal
            // that the name is taken.
            var toGet = _laboratuvarRepository
                .SelectAll(x => x.Ad.ToLower().Contains(lower) && x.Aktif && x.BasvuruNumarasi != request.BasvuruNumarasi);

            if (toGet is null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in toGet)
            {
                response.Items.Add(LaboratuvarMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;

        }

        public LaboratuvarResponse UnvanVarmi(BasvuruUnvanDegisikligiRequest request)
        {
            var response = new LaboratuvarResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Unlike UnvanVarmiBasvuru, this compares Ad to Unvan for exact equality, with no
            // lowercasing or substring match, among active labs only.
            var toGet = _laboratuvarRepository
                .SelectAll(x => x.Ad == request.Unvan && x.Aktif);

            if (toGet is null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in toGet)
            {
                response.Items.Add(LaboratuvarMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;

        }

        public BasvuruYeterlikLaboratuvarCihaziResponse CihazSeriNoVarmi(BasvuruYeterlikLaboratuvarCihaziRequest request)
        {
            var response = new BasvuruYeterlikLaboratuvarCihaziResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Duplicates are only looked for within the same application. The same serial number
            // on a different application, or on an inactive row, is not returned.
            var toGet = _basvuruLaboratuvarCihaziRepository
                .SelectAll(x => x.SeriNo == request.SeriNo && x.Aktif && x.BasvuruUid == request.BasvuruUid);

            if (toGet is null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in toGet)
            {
                response.Items.Add(BasvuruLaboratuvarCihaziMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;

        }

        public BasvuruYeterlikPersonelListesiResponse TCNoVarmi(BasvuruYeterlikLaboratuvarPersoneliRequest request)
        {
            var response = new BasvuruYeterlikPersonelListesiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // request.Uid is read as a laboratory Uid here. The lab's active applications are
            // collected first, so the staff search is limited to them.
            var basvurular = _basvuruRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.Aktif).ToList();
            var basvuruUids = new List<string>();

            foreach (var basvuru in basvurular)
            {
                basvuruUids.Add(basvuru.Uid);
            }

            // An active staff row matches only if its TCNo equals the request's and its BasvuruUid
            // is among the collected application Uids. If the lab has no active applications, the
            // list is empty and Items stays empty.
            var toGet = _basvuruLaboratuvarPersoneliRepository
                .SelectAll(x => x.TCNo == request.TCNo && x.Aktif && basvuruUids.Contains(x.BasvuruUid)).ToList();

            if (toGet is null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in toGet)
            {
                response.Items.Add(BasvuruLaboratuvarPersoneliMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;
            return response;

        }

        public bool AktifYeterlikBasvurusuVarMi(BasvuruRequest request)
        {
            var value = false;
            // Returns true when the facility has at least one active application of the Yeterlik
            // type. Any other type, or inactive rows, leave the result false.
            var toGet = _basvuruRepository.SelectAll(x => x.TesisId == request.TesisId && x.Aktif && x.TipId == BasvuruTipi.Yeterlik.Value);

            if (toGet.Any())
            {
                value = true;
            }

            return value;
        }
        
    }


}
