/*
 * Converts BasvuruLaboratuvarCihazi records to and from their DTO, copies a LaboratuvarCihazi into
 * one bound to a Basvuru, and builds or updates one from a request. Each method builds or fills a
 * single object field by field, and no state is shared between calls. The copy from
 * LaboratuvarCihazi gets a new Uid from StringHelper.ToNoDashString over Guid.NewGuid() and takes
 * BasvuruUid from the basvuru argument. The request path either creates an entity keyed by the
 * request's Uid or overwrites fields on the one passed in.
 */
using System;
using System.Data.Common;


using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;


namespace Syvaza.Business.Mappers
{
    public static class BasvuruLaboratuvarCihaziMapper
    {
        #region To Dto
        public static BasvuruLaboratuvarCihaziDto Map(BasvuruLaboratuvarCihazi item)
        {
            return new BasvuruLaboratuvarCihaziDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Marka = item.Marka,
                SeriNo = item.SeriNo,
                KullanimBaslangic = item.KullanimBaslangic,
                KullanimBitis = item.KullanimBitis
            };
        }

        #endregion

        #region From
        /// <summary>
        /// Each call produces a new Uid, so copying the same device twice gives two rows with
        /// different Uids that share the source's Id. Neither argument is checked, so both must be
        /// non-null.
        /// </summary>
        public static BasvuruLaboratuvarCihazi Map(LaboratuvarCihazi item, Basvuru basvuru)
        {
            return new BasvuruLaboratuvarCihazi
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Marka = item.Marka,
                SeriNo = item.SeriNo,
                KullanimBaslangic = item.KullanimBaslangic,
                KullanimBitis = item.KullanimBitis,
                BasvuruUid = basvuru.Uid,
                Id = item.Id,
                Aktif = item.Aktif
            };
        }

        #endregion

        #region From Dto
        /// <summary>
        /// BasvuruUid and Id are not set here, so they keep their type defaults on the returned
        /// entity.
        /// </summary>
        public static BasvuruLaboratuvarCihazi Map(BasvuruLaboratuvarCihaziDto item)
        {
            return new BasvuruLaboratuvarCihazi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Marka = item.Marka,
                SeriNo = item.SeriNo,
                KullanimBaslangic = item.KullanimBaslangic,
                KullanimBitis = item.KullanimBitis
            };
        }

        #endregion

        #region From 
      
        public static BasvuruLaboratuvarCihazi MapRequest(BasvuruYeterlikLaboratuvarCihaziRequest request,BasvuruLaboratuvarCihazi entity = null)
        {
            // The request's Uid is applied only when a new entity is created, so a passed entity
            // keeps its own Uid even if the request's Uid differs.
            if (entity == null)
                entity = new BasvuruLaboratuvarCihazi()
                {
                    Uid = request.Uid,
                };

            // Aciklama is not taken from the request, so an existing entity keeps its description
            // through this update.
            entity.Ad = request.Ad;
            entity.Aktif = request.Aktif;
            entity.Marka = request.Marka;
            entity.SeriNo = request.SeriNo;
            entity.KullanimBaslangic = request.KullanimBaslangic;
            entity.KullanimBitis = request.KullanimBitis;
            entity.BasvuruUid = request.BasvuruUid;


            return entity;
        }
        #endregion
    }


    
}
