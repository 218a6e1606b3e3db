/*
 * Creates or updates document-renewal applications (Basvuru) through the repositories and reports
 * each outcome as a BasvuruResponse status instead of throwing. AddOrUpdateBelgeYenileme resolves
 * the referenced laboratory, staff member and optional files from the request, then either inserts
 * a new application or maps the request onto the stored one. AddBelgeYenilemeMevcutOlmayan builds
 * a new application from a stored laboratory and copies that laboratory's files, document
 * parameters, cooperation parameters, staff and devices into application-owned child rows. Every
 * lookup failure returns early with a status before anything is queued for saving, and the
 * response item is mapped only after a successful save.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Exceptions;
using Syvaza.Core.Helpers;
using Syvaza.Data;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Kullanici = Syvaza.Data.Entity.Kullanici;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// Önceden oluşturulmuş belge yenileme basvurusu güncelleme.
        /// Dosya ve banka dekont ile güncellenir.
        /// </summary>
        public BasvuruResponse AddOrUpdateBelgeYenileme(BasvuruBelgeYenilemeRequest request)
        {
            BasvuruResponse response = new BasvuruResponse();

            // Validation comes first, so no repository query runs for a request that is rejected
            // anyway.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            Kullanici dosyaSorumlusu = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);

            Syvaza.Data.Entity.Laboratuvar laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            // A missing laboratory yields NotFound with the requested Uid appended to
            // InnerDescription, so the caller can tell which reference failed.
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            LaboratuvarPersoneli laboratuvarPersoneli =
                _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);
            // Same not-found pattern as the laboratory lookup, naming the staff Uid instead.
            if (laboratuvarPersoneli == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı > " +
                                                       request.LaboratuvarPersoneliUid;
                return response;
            }

            // The query runs even when BankaDekontuUid is null; only a non-null Uid that matches
            // no file is rejected. Leaving the receipt out is therefore allowed, while a Uid that
            // points nowhere returns InvalidRelatedEntity.
            Dosya bankaDekontDosya = _dosyaRepository.SelectFirst(x => x.Uid == request.BankaDekontuUid);
            if (request.BankaDekontuUid != null)
            {
                if (bankaDekontDosya == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Banka Dekontu Dosya Bulunamadı > " + request.BankaDekontuUid;
                    return response;
                }
            }

            // Same rule as the receipt: the invoice form is optional, but a supplied Uid must
            // resolve to an existing file.
            Dosya faturaBilgiFormuDosya = _dosyaRepository.SelectFirst(x => x.Uid == request.FaturaBilgiFormuUid);
            if (request.FaturaBilgiFormuUid != null)
            {
                if (faturaBilgiFormuDosya == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Fatura Bilgi Formu Dosya Bulunamadı > " +
                                                       request.FaturaBilgiFormuUid;
                    return response;
                }
            }

            // Request.Uid decides insert versus update. If no stored application has that Uid, a
            // new one is mapped from scratch with a null target and then numbered; otherwise the
            // mapper writes into the loaded entity.
            Basvuru basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);
            if (basvuru == null)
            {
                basvuru = BasvuruMapper.MapForBelgeYenilemeRequest(request, null, dosyaSorumlusu, laboratuvar,
                    laboratuvarPersoneli);
                // The application number is assigned before Insert, so it goes out with the first
                // save; the update branch keeps the number already stored.
                BasvuruNumarasiOlustur(basvuru);
                _basvuruRepository.Insert(basvuru, request.Guncelleyen);
            }
            else
            {
                BasvuruMapper.MapForBelgeYenilemeRequest(request, basvuru, dosyaSorumlusu, laboratuvar,
                    laboratuvarPersoneli);
                _basvuruRepository.Update(basvuru, request.Guncelleyen);
            }

            // A false SaveChanges maps to InvalidDatabase and leaves Item unset, so callers must
            // check Status before reading Item.
            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(basvuru);
            }

            return response;
        }

        /// <summary>
        /// Mevcut belgesi olmayan laboratuvar için belge yenileme başvurusu oluşturur.
        /// Diğer bilgiler ile beraber laboratuvarlara ait parametreler de referans alınır.
        /// </summary>
        public BasvuruResponse AddBelgeYenilemeMevcutOlmayan(BasvuruBelgeYenilemeRequest request)
        {
            BasvuruResponse response = new BasvuruResponse();
            // Only the laboratory Uid is validated, because every other value below is read from
            // stored laboratory data rather than from the request.
            if (StringHelper.IsNotUid(request.LaboratuvarUid))
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            Syvaza.Data.Entity.Laboratuvar laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            //Laboratuvar ait diger tum bilgiler
            IQueryable<LaboratuvarDosyasi> laboratuvarDosyalari = _laboratuvarDosyasiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);
            // The application needs at least one laboratory file, document parameter, staff member
            // and device. If any of these sets is empty, the method returns NotFound before
            // anything is queued.
            if (!laboratuvarDosyalari.Any())
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            IQueryable<LaboratuvarBelgeParametresi> laboratuvarBelgeParametresi = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);
            if (!laboratuvarBelgeParametresi.Any())
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // No emptiness check here: a laboratory with zero cooperation parameters simply
            // produces zero copied rows.
            IQueryable<LaboratuvarIsbirligiParametresi> laboratuvarIsbirligiParametresi = _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);
            IQueryable<LaboratuvarPersoneli> laboratuvarPersonelleri = _laboratuvarPersoneliRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);
            if (!laboratuvarPersonelleri.Any())
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            IQueryable<LaboratuvarCihazi> laboratuvarCihazlari = _laboratuvarCihaziRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);
            if (!laboratuvarCihazlari.Any())
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            //Basvuru entitysi olusturur. Belge Yenileme, BasvuruSorumlusuBekliyor..
            //Yukaridaki LaboratuvarBilgileri basvuru ile eslestirilir ve kaydedilir.
            Basvuru basvuru = BasvuruMapper.Map(laboratuvar);
            // Status and type are each stored twice, as display text and as numeric value, and
            // both halves come from the same enumeration member so the pair stays consistent.
            basvuru.Statu = Contract.Enumerations.BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.DisplayName;
            basvuru.StatuId = Contract.Enumerations.BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.Value;
            basvuru.Tip = BasvuruTipi.BelgeYenileme.DisplayName;
            basvuru.TipId = BasvuruTipi.BelgeYenileme.Value;
            // DateTime.Now stamps the application with the server's local time.
            basvuru.BasvuruTarihi = DateTime.Now;


            // Each loop maps one laboratory row to a new application-owned row linked to the
            // basvuru object and queues it in that row type's repository. The IQueryable sources
            // are enumerated here, so each query runs again after its Any() check above.
            foreach (LaboratuvarDosyasi item in laboratuvarDosyalari)
            {
                BasvuruLaboratuvarDosyasi basvuruLaboratuvarDosyalari = BasvuruLaboratuvarDosyasiMapper.Map(item, basvuru);
                _basvuruLaboratuvarDosyasiRepository.Insert(basvuruLaboratuvarDosyalari, request.Guncelleyen);
            }
            foreach (LaboratuvarBelgeParametresi item in laboratuvarBelgeParametresi)
            {
                BasvuruBelgeParametresi basvuruBelgeParametresi = BasvuruBelgeParametresiMapper.Map(item, basvuru);
                _basvuruBelgeParametresiRepository.Insert(basvuruBelgeParametresi, request.Guncelleyen);
            }
            foreach (LaboratuvarIsbirligiParametresi item in laboratuvarIsbirligiParametresi)
            {
                BasvuruIsbirligiParametresi basvuruIsbirligiParametresi = BasvuruIsbirligiParametresiMapper.Map(item, basvuru);
                _basvuruIsbirligiParametresiRepository.Insert(basvuruIsbirligiParametresi, request.Guncelleyen);
            }
            foreach (LaboratuvarPersoneli item in laboratuvarPersonelleri)
            {
                BasvuruLaboratuvarPersoneli basvuruLaboratuvarPersonelleri = BasvuruLaboratuvarPersoneliMapper.Map(item, basvuru);
                _basvuruLaboratuvarPersoneliRepository.Insert(basvuruLaboratuvarPersonelleri, request.Guncelleyen);
            }
            foreach (LaboratuvarCihazi item in laboratuvarCihazlari)
            {
                BasvuruLaboratuvarCihazi basvuruLaboratuvarCihazlari = BasvuruLaboratuvarCihaziMapper.Map(item, basvuru);
                _basvuruLaboratuvarCihaziRepository.Insert(basvuruLaboratuvarCihazlari, request.Guncelleyen);
            }
  
            // The parent application is queued after its children, but it is the first repository
            // saved below.
            _basvuruRepository.Insert(basvuru, request.Guncelleyen);

            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Each child repository is saved in turn, and the status stays Success only if this
            // save and every earlier one succeeded. SaveChanges sits on the left of &&, so every
            // repository still saves after an earlier failure; for example, one failed
            // document-parameter save still ends the method with InvalidDatabase.
            response.Status = _basvuruLaboratuvarDosyasiRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            response.Status = _basvuruBelgeParametresiRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            response.Status = _basvuruIsbirligiParametresiRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            response.Status = _basvuruLaboratuvarPersoneliRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            response.Status = _basvuruLaboratuvarCihaziRepository.SaveChanges() && response.Status.IsSuccess ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // The returned item is mapped from the in-memory application only when the whole chain
            // of saves succeeded.
            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(basvuru);
            }

            return response;
        }
    }
}
