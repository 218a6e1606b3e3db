/*
 * Creates, revises, updates, deletes and reads AnalizOlcum records together with their
 * AnalizOlcumBelgeParametresi child rows. Each public method takes an AnalizOlcumRequest, rejects
 * it early if it fails validation, and looks up the related records by Uid through the
 * repositories. It returns an AnalizOlcumResponse whose Status gives the outcome; Item is filled
 * only on the success paths. AddOrUpdateAnalizOlcum is the only method that writes parameter rows.
 * It saves the main record first and then replaces that record's parameter list with the list
 * carried in the request.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using System;
using System.Collections.Generic;
using Syvaza.Data;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
  public partial class AnalizService : IAnalizService
  {
    /// <summary>
    /// Picks insert or update from the stored record and the Revize flag. When Revize is set, a new
    /// record with a fresh Uid is always inserted, even if request.Uid matches an existing one, so
    /// the earlier record is left as it was.
    /// </summary>
    public AnalizOlcumResponse AddOrUpdateAnalizOlcum(AnalizOlcumRequest request)
    {
        var response = new AnalizOlcumResponse();
        // Uses IsNotValid, which is a different check from the IsBaseNotValidToManipulate used by
        // every other method here.
        if (request.IsNotValid())
        {
            response.Status = ResponseStatus.InvalidRequest;
            return response;
        }

        var mevzuat = _mevzuatRepository.SelectFirst(x => x.Uid == request.MevzuatUid); //Mevzuat sorgusu.
        // Mevzuat and kapsam are optional here, unlike in UpdateAnalizOlcum. A null Uid skips the
        // not-found check, and the mapper then gets whatever the lookup returned.
        if (request.MevzuatUid != null)
        {
            if (mevzuat == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Mevzuat Bulunamadı > " + request.MevzuatUid;
                return response;
            }
        }

        var kapsam = _kapsamRepository.SelectFirst(x => x.Uid == request.KapsamUid); //Kapsam sorgusu.
        if (request.KapsamUid != null)
        {
            if (kapsam == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kapsam Bulunamadı > " + request.KapsamUid;
                return response;
            }
        }

        // Laboratuvar is required in every case.
        var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
        if (laboratuvar == null)
        {
            response.Status = ResponseStatus.NotFound;
            response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
            return response;
        }

        var entity = _analizOlcumRepository.SelectFirst(x => x.Uid == request.Uid); //Ana belge. Sorgusu
        // Example: an unknown Uid with Revize false inserts under that Uid, a known Uid with
        // Revize false updates, and Revize true inserts under a newly generated Uid.
        if (entity == null || request.Revize)//Form yüklendiyse yeni bir kayıt olusturuyorum.
        {
            if (request.Revize)
            {
                // request.Uid is overwritten so that the later parameter lookup, the delete and
                // the new rows all use the new Uid.
                request.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
            }
            entity = AnalizOlcumMapper.MapRequest(request, null, mevzuat, kapsam, laboratuvar);//Maplenen revizyon oluşturulacak entity set edildi.
            // Numbering runs on the mapped entity before it is inserted.
            AnalizOlcumNumarasiOlustur(entity); //Revizyon Numarası oluştur.
            _analizOlcumRepository.Insert(entity, request.Guncelleyen);//Ana belgenin entitysi gönderilerek new set ediliyor. 
        }
        else //Url ile gelirse update yapacak.//2
        {
           AnalizOlcumMapper.MapRequest(request, entity, mevzuat, kapsam, laboratuvar);//Entity map ediliyor.
          _analizOlcumRepository.Update(entity, request.Guncelleyen);//sonra update ediliyor.
        }
        // The main record is saved before any parameter rows are built from entity.Id and
        // entity.Uid. Later steps may overwrite this status.
        response.Status = _analizOlcumRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

        // //Önceden girlmiş belge parametreleri varsa önce hepsini siliyor sonra tekrardan gelen listeyi insert ediyor.
        foreach (AnalizOlcumBelgeParametresiDto dto in request.AnalizOlcumBelgeParametreleri)
        {
          // Every MKPM in the list is checked before any existing parameter row is deleted. A
          // missing MKPM therefore leaves the old parameter list in place, although the main
          // record is already saved.
          if (_mkpmRepository.SelectFirst(m => m.Uid == dto.MKPMUid) == null)
          {
            response.Status = ResponseStatus.InvalidRelatedEntity;
            response.Status.InnerDescription = "MKPM Bulunamadı (liste için) > " + dto.MKPMUid;
            return response;
          }
        }
        // SelectFirst only tests whether any row exists, and Delete then removes all rows with
        // this Uid. After a Revize the Uid is new, so nothing matches and the previous record
        // keeps its own rows.
        var analizOlcumBelgeParametreleriEntity = _analizOlcumBelgeParametresiRepository.SelectFirst(x => x.AnalizOlcumUid == request.Uid); //Mevcut parametre listesi.
        if (analizOlcumBelgeParametreleriEntity != null)
        {
            _analizOlcumBelgeParametresiRepository.Delete(x => x.AnalizOlcumUid == request.Uid);
            // Replaces the status with the result of this delete's save.
            response.Status = _analizOlcumBelgeParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
        }

        // Collects the copies returned to the caller, built alongside the entities that are
        // inserted.
        var dtolar = new List<AnalizOlcumBelgeParametresiDto>();//Modeli response etmek için.
        foreach (AnalizOlcumBelgeParametresiDto dto in request.AnalizOlcumBelgeParametreleri)
        {
          // The lookup runs even for an empty Uid. Only a non-empty Uid that matches nothing sets
          // InvalidRelatedEntity, and the loop does not return, so the row is still built and
          // inserted without taseron data.
          var taseronLaboratuvarEntity = _laboratuvarRepository.SelectFirst(x => x.Uid == dto.TaseronLaboratuvarUid);
          if (dto.TaseronLaboratuvarUid != "")
          {
            if (taseronLaboratuvarEntity == null)
            {
              response.Status = ResponseStatus.InvalidRelatedEntity;
              response.Status.InnerDescription = "Taşeron Laboratuvar Bulunamadı " + dto.TaseronLaboratuvarUid;
            }
          }

          // Fetched again because the earlier check kept no result. A miss here returns in the
          // middle of the loop.
          var mkpmEntity = _mkpmRepository.SelectFirst(m => m.Uid == dto.MKPMUid);
          if (mkpmEntity == null)
          {
            response.Status = ResponseStatus.InvalidRelatedEntity;
            response.Status.InnerDescription = "MKPM Bulunamadı (liste için) > " + dto.MKPMUid;
            return response;
          }

          // Mevzuat, kapsam, parametre and metot values, with their Ids, come from the MKPM record
          // and not from the request. Only Aciklama, LimitBirimi, Deger, IsbirligiVarmi and
          // TaseronVarmi come from the dto.
          var analizOlcumBelgeParametresi = new AnalizOlcumBelgeParametresi//Ana belge entitysi alta maplenir.
          {
            Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
            Aciklama = dto.Aciklama,

            AnalizOlcumId = entity.Id,
            AnalizOlcumUid = entity.Uid,

            MKPMId = mkpmEntity.Id,
            MKPMUid = mkpmEntity.Uid,
            MKPM = mkpmEntity.Ad,

            MevzuatId = mkpmEntity.MevzuatId,
            MevzuatUid = mkpmEntity.MevzuatUid,
            Mevzuat = mkpmEntity.Mevzuat,

            KapsamId = mkpmEntity.KapsamId,
            KapsamUid = mkpmEntity.KapsamUid,
            Kapsam = mkpmEntity.Kapsam,

            ParametreId = mkpmEntity.ParametreId,
            ParametreUid = mkpmEntity.ParametreUid,
            Parametre = mkpmEntity.Parametre,

            MetotId = mkpmEntity.MetotId,
            MetotUid = mkpmEntity.MetotUid,
            Metot = mkpmEntity.Metot,

            LimitBirimiId = dto.LimitBirimiId,
            LimitBirimi = dto.LimitBirimi,

            Deger = dto.Deger,
            MetotAciklama = mkpmEntity.MetotAciklama,
            IsbirligiVarmi = dto.IsbirligiVarmi,

            TaseronVarmi = dto.TaseronVarmi,

          };

            if (taseronLaboratuvarEntity != null)
            {
              analizOlcumBelgeParametresi.TaseronLaboratuvarId = taseronLaboratuvarEntity.Id;
              analizOlcumBelgeParametresi.TaseronLaboratuvarUid = taseronLaboratuvarEntity.Uid;
              analizOlcumBelgeParametresi.TaseronLaboratuvar = taseronLaboratuvarEntity.Ad;
            }
            else
            {
              // Without a matching taseron laboratuvar the Id is set to 0, and its Uid and name
              // are left unset.
              analizOlcumBelgeParametresi.TaseronLaboratuvarId = 0;

            }



            // The returned dto carries taseron fields only when the laboratuvar was found. It
            // omits the LimitBirimi name and the related Ids other than AnalizOlcumId.
            if (taseronLaboratuvarEntity != null)
            {
              dtolar.Add(new AnalizOlcumBelgeParametresiDto
              {
                Aciklama = dto.Aciklama,

                AnalizOlcumId = entity.Id,
                AnalizOlcumUid = entity.Uid,


                TaseronLaboratuvarUid = taseronLaboratuvarEntity.Uid,
                TaseronLaboratuvar = taseronLaboratuvarEntity.Ad,

                MKPMUid = mkpmEntity.Uid,
                MKPM = mkpmEntity.Ad,

                MevzuatUid = mkpmEntity.MevzuatUid,
                Mevzuat = mkpmEntity.Mevzuat,

                KapsamUid = mkpmEntity.KapsamUid,
                Kapsam = mkpmEntity.Kapsam,

                ParametreUid = mkpmEntity.ParametreUid,
                Parametre = mkpmEntity.Parametre,

                MetotUid = mkpmEntity.MetotUid,
                Metot = mkpmEntity.Metot,

                LimitBirimiId = dto.LimitBirimiId,

                Deger = dto.Deger,
                MetotAciklama = mkpmEntity.MetotAciklama,
                IsbirligiVarmi = dto.IsbirligiVarmi,

                TaseronVarmi = dto.TaseronVarmi,

              });
            }
            else
            {
              dtolar.Add(new AnalizOlcumBelgeParametresiDto
              {
                Aciklama = dto.Aciklama,

                AnalizOlcumId = entity.Id,
                AnalizOlcumUid = entity.Uid,

                MKPMUid = mkpmEntity.Uid,
                MKPM = mkpmEntity.Ad,

                MevzuatUid = mkpmEntity.MevzuatUid,
                Mevzuat = mkpmEntity.Mevzuat,

                KapsamUid = mkpmEntity.KapsamUid,
                Kapsam = mkpmEntity.Kapsam,

                ParametreUid = mkpmEntity.ParametreUid,
                Parametre = mkpmEntity.Parametre,

                MetotUid = mkpmEntity.MetotUid,
                Metot = mkpmEntity.Metot,

                LimitBirimiId = dto.LimitBirimiId,

                Deger = dto.Deger,
                MetotAciklama = mkpmEntity.MetotAciklama,
                IsbirligiVarmi = dto.IsbirligiVarmi,

                TaseronVarmi = dto.TaseronVarmi,

              });
            }
        // Each row is only queued here, and all of them are saved once after the loop.
        _analizOlcumBelgeParametresiRepository.Insert(analizOlcumBelgeParametresi, request.Guncelleyen);
      }

      // The result of this save is not checked, so the status still reflects the earlier steps.
      _analizOlcumBelgeParametresiRepository.SaveChanges();
      if (response.Status.IsSuccess)
      {
        // Built from the main entity plus the dto copies collected in the loop.
        response.Item = AnalizOlcumMapper.Map(entity, dtolar);
      }


      return response;
    }

    /// <summary>
    /// Analiz Belgesini düzenlemeye yarar
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public AnalizOlcumResponse UpdateAnalizOlcum(AnalizOlcumRequest request)
    {
      var response = new AnalizOlcumResponse();
      // Mevzuat, kapsam and laboratuvar are all required here, and the record must already exist.
      // Parameter rows are never touched.
      if (request.IsBaseNotValidToManipulate())
      {
        response.Status = ResponseStatus.InvalidRequest;
        return response;
      }

      var entity = _analizOlcumRepository.SelectFirst(x => x.Uid == request.Uid);
      if (entity == null)
      {
        response.Status = ResponseStatus.NotFound;
        return response;
      }

      var mevzuat = _mevzuatRepository.SelectFirst(x => x.Uid == request.MevzuatUid);
      if (mevzuat == null)
      {
        response.Status = ResponseStatus.NotFound;
        response.Status.InnerDescription = "Mevzuat bulunamadı > " + request.MevzuatUid;
        return response;
      }

      var kapsam = _kapsamRepository.SelectFirst(x => x.Uid == request.KapsamUid);
      if (kapsam == null)
      {
        response.Status = ResponseStatus.NotFound;
        response.Status.InnerDescription = "Kapsam bulunamadı > " + request.KapsamUid;
        return response;
      }

      var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
      if (laboratuvar == null)
      {
        response.Status = ResponseStatus.NotFound;
        response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
        return response;
      }

      // Copies the request onto the stored entity, which is then passed to Update.
      AnalizOlcumMapper.MapRequest(request, entity, mevzuat, kapsam, laboratuvar);

      _analizOlcumRepository.Update(entity, request.Guncelleyen);
      response.Status = _analizOlcumRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
      if (response.Status.IsSuccess)
      {
        // A null list means the returned item carries no parameters.
        response.Item = AnalizOlcumMapper.Map(entity, null);
      }

      return response;
    }

    /// <summary>
    /// Analiz Belgesini siler 
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public AnalizOlcumResponse DeleteAnalizOlcum(AnalizOlcumRequest request)
    {
      var response = new AnalizOlcumResponse();
      if (request.IsBaseNotValidToManipulate())
      {
        response.Status = ResponseStatus.InvalidRequest;
        return response;
      }

      // There is no existence check before the delete. Parameter rows are deleted only if the main
      // record's save succeeds, and a failure there returns with the parameter rows untouched.
      _analizOlcumRepository.Delete(x => x.Uid == request.Uid);
      response.Status = _analizOlcumRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
      if (!response.Status.IsSuccess) return response;

      // Parameter rows are matched by AnalizOlcumUid.
      _analizOlcumBelgeParametresiRepository.Delete(x => x.AnalizOlcumUid == request.Uid);
      response.Status = _analizOlcumBelgeParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
      return response;
    }



    public AnalizOlcumResponse GetAnalizOlcumDetay(AnalizOlcumRequest request)
    {
      var response = new AnalizOlcumResponse();
      if (request.IsBaseNotValidToManipulate())
      {
        response.Status = ResponseStatus.InvalidRequest;
        return response;
      }

      var entity = _analizOlcumRepository.SelectFirst(x => x.Uid == request.Uid);
      if (entity == null)
      {
        response.Status = ResponseStatus.NotFound;
        return response;
      }

      // MapEntity maps only the main record, so no parameter list is loaded or returned.
      response.Item = AnalizOlcumMapper.MapEntity(entity);


      response.Status = ResponseStatus.Success;
      return response;
    }


    /// <summary>
    /// Az önce girilen Analiz Belgesini getiriri
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public AnalizOlcumResponse GetAnalizOlcum(AnalizOlcumRequest request)
    {
      var response = new AnalizOlcumResponse();
      if (request.IsBaseNotValidToManipulate())
      {
        response.Status = ResponseStatus.InvalidRequest;
        return response;
      }

      var entity = _analizOlcumRepository.SelectFirst(x => x.Uid == request.Uid);
      if (entity == null)
      {
        response.Status = ResponseStatus.NotFound;
        return response;
      }

      // Rows are matched by AnalizOlcumId, the stored entity's Id, whereas the delete and replace
      // paths match by AnalizOlcumUid.
      var result = _analizOlcumBelgeParametresiRepository.SelectAll(x => x.AnalizOlcumId == entity.Id);
      var dtolar = new List<AnalizOlcumBelgeParametresiDto>();
      foreach (AnalizOlcumBelgeParametresi analiz in result)
      {
        // Only these six fields are copied, so MKPM, Deger, limit and taseron values stay at their
        // defaults in the returned list.
        dtolar.Add(new AnalizOlcumBelgeParametresiDto
        {
          AnalizOlcumUid = analiz.AnalizOlcumUid,
          ParametreUid = analiz.ParametreUid,
          Parametre = analiz.Parametre,
          MetotUid = analiz.MetotUid,
          Metot = analiz.Metot,
          Aciklama = analiz.Aciklama

        });
      }
      response.Item = AnalizOlcumMapper.Map(entity, dtolar);

      response.Status = ResponseStatus.Success;
      return response;
    }


  }

}
