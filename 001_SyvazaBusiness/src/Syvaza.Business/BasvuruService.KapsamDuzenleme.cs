/*
 * Creates or updates an application record from a scope-change request and then records the
 * document parameters to add to it and to remove from it. The laboratory and laboratory staff
 * member must exist; the file owner and inspection lookups may come back null and are passed on as
 * they are. After the main record is saved, the parameter steps run and can replace the status
 * with a failure and return early. The response item is built from the saved entity and whichever
 * parameter lists the helper calls returned.
 */
using System;

using Syvaza.Contract;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using Syvaza.Contract.Models.Dto;
using Syvaza.Core;
using NLog;
using Syvaza.Business.Mappers;


namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// Returns InvalidRequest, NotFound, Unknown or a status taken from the removal step on
        /// failure, otherwise the outcome of the main save.
        /// </summary>
        public BasvuruResponse AddOrUpdateKapsamDuzenleme(BasvuruKapsamDuzenlemeRequest request)
        {
            BasvuruResponse response = new BasvuruResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The laboratory is required, so a missing one stops the flow before anything is
            // written.
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            // The file owner is not null-checked here, so an unknown Uid reaches the mapper as
            // null.
            var dosyaSorumlusu = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            var laboratuvarpersoneli = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);
            if (laboratuvarpersoneli == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı > " + request.LaboratuvarPersoneliUid;
                return response;
            }

            var denetim = _denetimRepository.SelectFirst(x => x.Uid == request.DenetimNumarasiUid);
            // A null lookup by request.Uid means the request is treated as a new application.
            var dbentity = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);
            Basvuru entity;
            if (dbentity == null)
            {
                // The mapper builds a new entity when given null, and the application number is
                // assigned before insert so the saved row has it.
                entity = BasvuruMapper.MapRequest(request, null, laboratuvar, dosyaSorumlusu, laboratuvarpersoneli, denetim);
                //Basvuru Numarası oluştırulur.
                BasvuruNumarasiOlustur(entity);
                _basvuruRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                entity = dbentity;
                // For an existing record the mapper writes request values onto the tracked entity
                // instead of creating one.
                BasvuruMapper.MapRequest(request, entity, laboratuvar, dosyaSorumlusu, laboratuvarpersoneli, denetim);
                _basvuruRepository.Update(entity, request.Guncelleyen);
            }
            // The status is set here but the flow continues, so a failed save still runs the
            // parameter steps below.
            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            // Declared dynamic because the helper's result is read through its response and
            // belgeParametreleri members.
            dynamic response1 = null;
            var belgeparams = new List<BasvuruBelgeParametresiDto>();
            // A single MKPM value on the request takes precedence, and the list of parameters to
            // add is ignored in that case.
            if (!string.IsNullOrWhiteSpace(request.MKPM))
            {
                response1 = InsertEklenecekBelgeParam(request.MKPM, request, entity, belgeparams);
                if (!response1.response.Status.IsSuccess)
                {
                    response.Status = ResponseStatus.Unknown;
                    response.Status.InnerDescription = "Belge Parametresi kaydedilirken bir hata oluştu !" + request.MKPM;
                    return response;
                }
            }
            else
            {
                if (request.EklenicekBelgeParametreleri.Count >= 0)
                {
                    // A minimal request carrying only the application Uid and updater is enough to
                    // load the parameters already stored for this application.
                    var requestnew = new BasvuruYeterlikBelgeParametresiRequest();
                    requestnew.Uid = entity.Uid;
                    requestnew.Guncelleyen = entity.Guncelleyen;
                    var eklenecekparametreler = GetBasvuruEklenecekBelgeParametresi(requestnew);

                    #region DBCHECK
                    foreach (var eklemitmkpm in eklenecekparametreler.Items)
                    {
                        _basvuruBelgeParametresiRepository.SaveChanges();
                    }
                    #endregion
                    foreach (var yeni in request.EklenicekBelgeParametreleri)
                    {
                        // An entry with neither instruction nor uncertainty Uid set is never
                        // skipped and is always inserted.
                        if (!string.IsNullOrEmpty(yeni.DeneyTalimatlariUid) || !string.IsNullOrEmpty(yeni.OlcumBelirsizligiveMetotTeyidiUid))
                        {
                            // An entry is skipped when a stored parameter has the same MKPMUid and
                            // its instruction or uncertainty value contains the new one, e.g. a
                            // stored instruction value containing "T1" blocks another entry for
                            // the same MKPM with instruction "T1".
                            var list = eklenecekparametreler.Items.Where(x => x.MKPMUid == yeni.MKPMUid && ((yeni.DeneyTalimatlariUid != null && x.DeneyTalimatlariUid != null && x.DeneyTalimatlariUid.Contains(yeni.DeneyTalimatlariUid)) || (yeni.OlcumBelirsizligiveMetotTeyidiUid != null && x.OlcumBelirsizligiveMetotTeyidiUid != null && x.OlcumBelirsizligiveMetotTeyidiUid.Contains(yeni.OlcumBelirsizligiveMetotTeyidiUid)))).ToList();
                            if (list.Count() > 0)
                            {
                                continue;
                            }
                        }
                        // The helper reads limits and description from the request, so each
                        // entry's values are copied onto it before the call and overwrite the
                        // previous entry's.
                        request.Altlimit = yeni.Altlimit;
                        request.Ustlimit = yeni.Ustlimit;
                        request.Aciklama = yeni.Aciklama;
                        request.LimitBirimiId = yeni.LimitBirimiId;
                        request.LimitBirimi = yeni.LimitBirimi;
                        // Only the result of the last call is kept in response1, which decides the
                        // returned added-parameter list.
                        response1 = InsertEklenecekBelgeParam(yeni.MKPMUid, request, entity, belgeparams);
                        if (!response1.response.Status.IsSuccess)
                        {
                            response.Status = ResponseStatus.Unknown;
                            response.Status.InnerDescription = "Belge Parametresi kaydedilirken bir hata oluştu !" + yeni.MKPMUid;
                            return response;
                        }

                    }
                }
            }
            #region Silinen laboratuvar belge parametresi

            dynamic response2 = null;
            List<BasvuruCikarilacakBelgeParametresiDto> cikarilacakbelgeparams = new List<BasvuruCikarilacakBelgeParametresiDto>();
            // Active removal records already stored for this application.
            var islemYapilacakCikartilanBelgeMKPMList = _basvuruCikarilacakBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == entity.Uid && x.Aktif).ToList();

            //Eğer eskiden eklenen kayıtlar var ise
            //ve yeni seçilen değerler içinde varsa

            if (islemYapilacakCikartilanBelgeMKPMList.Count > 0 && request.CikarilacakBelgeParametreleri.Count > 0)
            {
                _basvuruCikarilacakBelgeParametresiRepository.SaveChanges();
            }
            else if (islemYapilacakCikartilanBelgeMKPMList.Count > 0 && request.CikarilacakBelgeParametreleri.Count == 0)
            {
                _basvuruCikarilacakBelgeParametresiRepository.SaveChanges();
            }

            // Removal records are inserted only when the request names newly removed parameters.
            if (request.YeniCikanParametreler.Count > 0)
            {
                response2 = InsertCikarilacakBelgeParam(request, entity);

                if (!response2?.response?.Status?.IsSuccess)
                {
                    // The removal helper's status and its description are passed back unchanged.
                    response.Status = response2.response.Status;
                    response.Status.InnerDescription = response2.response.Status.InnerDescription;
                    return response;
                }
            }
            #endregion

            // The helpers' lists replace the local ones only when non-empty, so an empty result
            // keeps the list that was passed in.
            if (response1 != null)
            {
                if (response1.belgeParametreleri.Count > 0)
                {
                    belgeparams = response1.belgeParametreleri;
                }
            }

            if (response2 != null)
            {
                if (response2.cikarilacakBelgeParametreleri.Count > 0)
                {
                    cikarilacakbelgeparams = response2.cikarilacakBelgeParametreleri;
                }
            }
            // The mapped item is attached only on success, so failed saves return a status without
            // data.
            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.MapList(entity, belgeparams, cikarilacakbelgeparams);
            }
            return response;
        }
    }
}
