/*
 * Answers read-only queries for applications: a filtered export list, the applications of one
 * laboratory that are in a given status, and key/value lookup lists built from an application's
 * certificate-parameter rows. Each public method first validates its request; on failure it
 * returns either a response with InvalidRequest status or an empty list. The lookup methods work
 * in two steps: they collect the distinct foreign uids from the certificate-parameter repository,
 * then load the matching rows from the target repository and project each one to its Uid and a
 * display text. The private helpers write numbers into the entity they are given and do not save
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;


namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// Builds an export list by chaining optional filters onto one query. An empty string, null
        /// or 0 argument leaves that filter out, so with all of them empty every application is
        /// returned.
        /// </summary>
        public BasvuruExportResponse GetBasvurularExcel(BasvuruRequest request, string iDosyaSorumlusu, string iLaboratuvar, string iBaslangicTarihi, string iBitisTarihi, int iBasvuruTipi, int iBasvuruStatusu)
        {
            var response = new BasvuruExportResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }
            // By default the newest application date comes first. If a facility is given, the
            // query below replaces this one, so those results are sorted by descending Id instead.
            var basvuru = _basvuruRepository.SelectAll().OrderByDescending(x => x.BasvuruTarihi);
            if (request.TesisId != 0)
            {
                basvuru = _basvuruRepository.SelectAll(x => x.TesisId == request.TesisId).OrderByDescending(x => x.Id);
            }
            if (!string.IsNullOrEmpty(iDosyaSorumlusu))
            {
                basvuru =
                    (IOrderedQueryable<Data.Entity.Basvuru>)
                        basvuru.Where(x => x.DosyaSorumlusuUid == iDosyaSorumlusu);
            }
            if (!string.IsNullOrEmpty(iLaboratuvar))
            {
                basvuru =
                    (IOrderedQueryable<Data.Entity.Basvuru>) basvuru.Where(s => s.LaboratuvarUid == iLaboratuvar);
            }
            // When both bounds are given, the range covers whole days. Each value is parsed, cut
            // to its date with ToShortDateString, and re-parsed with a time of day appended. A
            // start that carries an afternoon time therefore still counts from midnight, and the
            // end counts up to 23:59:59. Both steps use the current culture.
            if (iBaslangicTarihi != null && (iBitisTarihi != null && (iBaslangicTarihi != "" && iBitisTarihi != "")))
            {
                var datebasla = DateTime.Parse(DateTime.Parse(iBaslangicTarihi)
                    .ToShortDateString() + " 00:00:00.000");
                var dateBitis = DateTime.Parse(DateTime.Parse(iBitisTarihi)
                    .ToShortDateString() + " 23:59:59.000");
                basvuru =
                    (IOrderedQueryable<Data.Entity.Basvuru>) basvuru.Where(s => s.BasvuruTarihi >= datebasla && s.BasvuruTarihi <= dateBitis);
            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi))
            {
                // Only a start is given, so the range is open-ended and begins at that day's
                // midnight.
                var datebasla = DateTime.Parse(DateTime.Parse(iBaslangicTarihi)
                    .ToShortDateString() + " 00:00:00.000");
                basvuru =
                    (IOrderedQueryable<Data.Entity.Basvuru>) basvuru.Where(s => s.BasvuruTarihi >= datebasla);
            }
            else if (!string.IsNullOrEmpty(iBitisTarihi))
            {
                // Only an end is given, so every application up to the last second of that day is
                // kept.
                var dateBitis = DateTime.Parse(DateTime.Parse(iBitisTarihi)
                    .ToShortDateString() + " 23:59:59.000");
                basvuru =
                    (IOrderedQueryable<Data.Entity.Basvuru>) basvuru.Where(s => s.BasvuruTarihi <= dateBitis);
            }
            
            // The type and status filters compare integer ids, and 0 means no filter for either
            // one.
            if (iBasvuruTipi != 0)
            {
                basvuru =
                    (IOrderedQueryable<Data.Entity.Basvuru>) basvuru.Where(s => s.TipId == iBasvuruTipi);
            }
            if (iBasvuruStatusu != 0)
            {
                basvuru =
                    (IOrderedQueryable<Data.Entity.Basvuru>) basvuru.Where(s => s.StatuId == iBasvuruStatusu);
            }
            if (basvuru == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
            }
            // The query runs here, and each row is turned into an export item by ExportMap.
            foreach (var item in basvuru)
            {
                response.Items.Add(BasvuruMapper.ExportMap(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists the applications of the laboratory whose uid is in request.Uid, keeping only those
        /// in the on-site inspection status. They are sorted with the newest Id first and mapped
        /// with Map rather than ExportMap.
        /// </summary>
        public BasvuruResponse GetBasvuruNumarasi(BasvuruRequest request)
        {
            var response = new BasvuruResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }


            // Status is matched against the display name of the enumeration value, so the stored
            // status text must equal that name exactly.
            var basvuru = _basvuruRepository.SelectAll(x => x.Statu == Contract.Enumerations.BasvuruStatusu.YerindeIncelemeDenetimSureci.DisplayName && x.LaboratuvarUid == request.Uid).OrderByDescending(x => x.Id);
            if (basvuru == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in basvuru)
            {
                response.Items.Add(BasvuruMapper.Map(item));
            }
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns the distinct scopes of the application given by request.Uid. Unlike
        /// GetBasvuruKapsamlar, it does not leave out deleted parameter rows. The response object
        /// only records a status and is not returned, so an invalid request reaches the caller as
        /// an empty list.
        /// </summary>
        public List<KeyValue> GetBasvuruKapsam(BasvuruYeterlikBelgeParametresiRequest request)
        {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }

            // ToList turns the distinct uids into an in-memory list, which the next query then
            // checks each row against with Contains.
            var kapsamIds = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid).Select(x => x.KapsamUid).Distinct().ToList();

            var result = _kapsamRepository.SelectAll(x => kapsamIds.Contains(x.Uid)).Select(x => new KeyValue { Key = x.Uid, Value = x.Ad }).ToList();

            response.Status = Core.Enumerations.ResponseStatus.Success;
            
            return result;
        }

        /// <summary>
        /// Returns the certificate-parameter rows of one application that belong to one scope, each
        /// mapped to a DTO. If nothing matches, the result is Success with no items.
        /// </summary>
        public BasvuruYeterlikBelgeParametresiResponse GetBasvuruParametreByKapsam(BasvuruYeterlikBelgeParametresiRequest request)
        {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }

            var result = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid && x.KapsamUid == request.KapsamUid);

            if (result != null)
            {
                foreach (BasvuruBelgeParametresi item in result)
                {
                    response.Items.Add(BasvuruBelgeParametresiMapper.Map(item));
                }
            }

            response.Status = Core.Enumerations.ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Returns the devices linked to one certificate parameter within one application. This
        /// method checks the request with IsBaseNotValid, while the lookup methods here use
        /// IsBaseNotValidToManipulate.
        /// </summary>
        public BasvuruYeterlikParametreCihaziResponse GetParametreCihazlari(BasvuruYeterlikParametreCihaziRequest request)
        {
            var response = new BasvuruYeterlikParametreCihaziResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }

            // Both uids must match, so a device row tied to the same parameter in another
            // application is left out.
            var result = _basvuruParametreCihaziRepository.SelectAll(x => x.BelgeParametresiUid == request.BelgeParametresiUid && x.BasvuruUid == request.BasvuruUid);

            if (result == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }

            foreach (BasvuruParametreCihazi item in result)
            {
                response.Items.Add(BasvuruParametreCihaziMapper.Map(item));
            }

            response.Status = Core.Enumerations.ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Returns the distinct regulations referenced by the application's parameter rows that are
        /// not deleted, as pairs of Uid and name.
        /// </summary>
        public List<KeyValue> GetBasvuruMevzuatlar(BasvuruRequest request)
        {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }

            var mevzuatUids = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid && x.IsDeleted == false).Select(x => x.MevzuatUid).Distinct().ToList();

            List<KeyValue> result = _mevzuatRepository.SelectAll(x => mevzuatUids.Contains(x.Uid)).Select(x => new KeyValue { Key = x.Uid, Value = x.Ad }).ToList();

            response.Status = Core.Enumerations.ResponseStatus.Success;

            return result;
        }

        /// <summary>
        /// Same as GetBasvuruKapsam, but parameter rows marked deleted are left out.
        /// </summary>
        public List<KeyValue> GetBasvuruKapsamlar(BasvuruRequest request)
        {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }

            var kapsamUids = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid && x.IsDeleted == false).Select(x => x.KapsamUid).Distinct().ToList();
            
            List<KeyValue> result = _kapsamRepository.SelectAll(x => kapsamUids.Contains(x.Uid)).Select(x => new KeyValue { Key = x.Uid, Value = x.Ad }).ToList();

            response.Status = Core.Enumerations.ResponseStatus.Success;

            return result;
        }

        /// <summary>
        /// Returns the distinct parameters referenced by the application's parameter rows that are
        /// not deleted, as pairs of Uid and name.
        /// </summary>
        public List<KeyValue> GetBasvuruParametreler(BasvuruRequest request)
        {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }

            var parametreUids = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid && x.IsDeleted == false).Select(x => x.ParametreUid).Distinct().ToList();

            List<KeyValue> result = _parametreRepository.SelectAll(x => parametreUids.Contains(x.Uid)).Select(x => new KeyValue { Key = x.Uid, Value = x.Ad }).ToList();

            response.Status = Core.Enumerations.ResponseStatus.Success;

            return result;
        }

        /// <summary>
        /// Returns the distinct methods of the application's parameter rows that are not deleted.
        /// The display text joins the name and the description.
        /// </summary>
        public List<KeyValue> GetBasvuruMetotlar(BasvuruRequest request)
        {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }

            var metotUids = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid && x.IsDeleted == false).Select(x => x.MetotUid).Distinct().ToList();

            // A method named "A" with description "B" is shown as "A - B".
            List<KeyValue> result = _metotRepository.SelectAll(x => metotUids.Contains(x.Uid)).Select(x => new KeyValue { Key = x.Uid, Value = x.Ad + " - " + x.Aciklama }).ToList();

            response.Status = Core.Enumerations.ResponseStatus.Success;

            return result;
        }

        /// <summary>
        /// Uses the same method uids as GetBasvuruMetotlar, but the display text is only the
        /// description field.
        /// </summary>
        public List<KeyValue> GetBasvuruMetotNumaralari(BasvuruRequest request)
        {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return new List<KeyValue>();
            }

            var metotUids = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid && x.IsDeleted == false).Select(x => x.MetotUid).Distinct().ToList();

            List<KeyValue> result = _metotRepository.SelectAll(x => metotUids.Contains(x.Uid)).Select(x => new KeyValue { Key = x.Uid, Value = x.Aciklama }).ToList();

            response.Status = Core.Enumerations.ResponseStatus.Success;

            return result;
        }

        /// <summary>
        /// Y-06/laboratuvarkodu/yıl/saatdakika
        /// </summary>
        private void BelgeNumarasiOlustur(Data.Entity.Basvuru entity)
        {
            // Hour and minute are joined with no padding. Laboratory 12 at 14:07 gives
            // "Y-06/12/<year>/147", and at 9:05 the last part is "95".
            entity.BelgeNumarasi = $"Y-{"06"}/{entity.LaboratuvarId}/{DateTime.Today.Year}/{DateTime.Now.Hour}{DateTime.Now.Minute}";
        }

        /// <summary>
        /// Y-06/25, ilkodu/laboratuvarkodu/yıl
        /// </summary>
        private void BasvuruNumarasiOlustur(Data.Entity.Basvuru entity)
        {
            // Built from the province id, the laboratory id and the current year. Province 6 with
            // laboratory 12 gives "Y-6/12/<year>", so the same pair in the same year gets the same
            // number.
            entity.BasvuruNumarasi = $"Y-{entity.IlId}/{entity.LaboratuvarId}/{DateTime.Today.Year}";
        }
        /// <summary>
        /// Builds a request that carries only the application uid and the id of the updating user.
        /// Any other request fields keep their defaults.
        /// </summary>
        private static BasvuruRequest GetBasvuruRequest(string basvuruUid, int guncelleyen)
        {
            var request = new BasvuruRequest
            {
                Uid = basvuruUid,
                Guncelleyen = guncelleyen
            };
            return request;
        }

    }
}
