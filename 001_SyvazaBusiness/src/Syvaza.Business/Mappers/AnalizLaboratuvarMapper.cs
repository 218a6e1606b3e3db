/*
 * Maps analysis-lab sample records between entity, DTO and request. Map copies the sample number,
 * delivery date and the three enumeration ids in both directions, without their display texts. The
 * three request mappers share the same create-or-update step keyed on Uid and differ in how much
 * they take from the request. MapRequest takes every editable field, MapRequestEntity takes the
 * active flag, number, date and status, and MapRequestGuncelleme takes only status and number.
 * Each one stores an enumeration's DisplayName next to its id, looked up through
 * Enumeration.FromValue.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class AnalizLaboratuvarMapper
    {
        /// <summary>
        /// No null check is made on item. Only ids are carried for status, kind and purpose; the
        /// display-name columns are not part of the DTO built here.
        /// </summary>
        public static AnalizLaboratuvarDto Map(AnalizLaboratuvar item)
        {
            AnalizLaboratuvarDto newItem = new AnalizLaboratuvarDto()
            {
                Uid = item.Uid,

                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Numara = item.Numara,
                TeslimAlmaTarihi = item.TeslimAlmaTarihi,
                NumuneStatusuId = item.NumuneStatusuId,
                NumuneCinsiId = item.NumuneCinsiId,
                NumuneninAlinisAmaciId = item.NumuneninAlinisAmaciId,
            };

            return newItem;
        }

        public static AnalizLaboratuvar Map(AnalizLaboratuvarDto item)
        {
            AnalizLaboratuvar newItem = new AnalizLaboratuvar()
            {
                Uid = item.Uid,

                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Numara = item.Numara,
                TeslimAlmaTarihi = item.TeslimAlmaTarihi,
                NumuneStatusuId = item.NumuneStatusuId,
                NumuneCinsiId = item.NumuneCinsiId,
                NumuneninAlinisAmaciId = item.NumuneninAlinisAmaciId,
            };

            return newItem;
        }

        /// <summary>
        /// With entity null, a new one is created carrying request.Uid. Otherwise the given entity
        /// is changed and returned.
        /// </summary>
        public static AnalizLaboratuvar MapRequest(AnalizLaboratuvarRequest request, AnalizLaboratuvar entity = null)
        {

            if (entity == null)
                entity = new AnalizLaboratuvar
                {
                    Uid = request.Uid,

                };
            entity.Aktif = request.Aktif;

            entity.Numara = request.Numara;
            entity.TeslimAlmaTarihi = request.TeslimAlmaTarihi;
            entity.NumuneStatusuId = request.NumuneStatusuId;
            // The text column is derived from the id, so after this call the stored name matches
            // the member of NumuneStatusu whose value equals NumuneStatusuId.
            entity.NumuneStatusu = Enumeration.FromValue<Contract.Enumerations.NumuneStatusu>(request.NumuneStatusuId).DisplayName;
            entity.NumuneCinsiId = request.NumuneCinsiId;
            entity.NumuneCinsi = Enumeration.FromValue<Contract.Enumerations.NumuneCinsi>(request.NumuneCinsiId).DisplayName;
            entity.NumuneninAlinisAmaciId = request.NumuneninAlinisAmaciId;
            entity.NumuneninAlinisAmaci = Enumeration.FromValue<Contract.Enumerations.NumuneninAlinisAmaci>(request.NumuneninAlinisAmaciId).DisplayName;

            // The personnel link is copied as given in the request: Uid, Id and name together,
            // with no user lookup.
            entity.LaboratuvarPersoneliUid = request.LaboratuvarPersoneliUid;
            entity.LaboratuvarPersoneliId = request.LaboratuvarPersoneliId;
            entity.LaboratuvarPersoneli = request.LaboratuvarPersoneli;

            return entity;
        }

        /// <summary>
        /// From the request this takes only Aktif, Numara, TeslimAlmaTarihi and NumuneStatusuId.
        /// The kind, purpose and personnel fields keep the values already on the entity. The kind
        /// and purpose display names are looked up again from the ids the entity holds.
        /// </summary>
        public static AnalizLaboratuvar MapRequestEntity(AnalizLaboratuvarRequest request, AnalizLaboratuvar entity = null)
        {

            if (entity == null)
                entity = new AnalizLaboratuvar
                {
                    Uid = request.Uid,
                };
            entity.Aktif = request.Aktif;

            entity.Numara = request.Numara;
            entity.TeslimAlmaTarihi = request.TeslimAlmaTarihi;
            entity.NumuneStatusuId = request.NumuneStatusuId;
            entity.NumuneStatusu = Enumeration.FromValue<Contract.Enumerations.NumuneStatusu>(request.NumuneStatusuId).DisplayName;
            entity.NumuneCinsiId = entity.NumuneCinsiId;
            entity.NumuneCinsi = Enumeration.FromValue<Contract.Enumerations.NumuneCinsi>(entity.NumuneCinsiId).DisplayName;
            entity.NumuneninAlinisAmaciId = entity.NumuneninAlinisAmaciId;
            entity.NumuneninAlinisAmaci = Enumeration.FromValue<Contract.Enumerations.NumuneninAlinisAmaci>(entity.NumuneninAlinisAmaciId).DisplayName;

            entity.LaboratuvarPersoneliUid = entity.LaboratuvarPersoneliUid;
            entity.LaboratuvarPersoneliId = entity.LaboratuvarPersoneliId;
            entity.LaboratuvarPersoneli = entity.LaboratuvarPersoneli;

            return entity;
        }

        /// <summary>
        /// This is the narrowest update of the three.
        /// </summary>
        public static AnalizLaboratuvar MapRequestGuncelleme(AnalizLaboratuvarRequest request, AnalizLaboratuvar entity = null)
        {

            if (entity == null)
                entity = new AnalizLaboratuvar
                {
                    Uid = request.Uid,
                };

            // Only status and number change; every other field on an existing entity stays as it
            // was.
            entity.NumuneStatusuId = request.NumuneStatusuId;
            entity.NumuneStatusu = Enumeration.FromValue<Contract.Enumerations.NumuneStatusu>(request.NumuneStatusuId).DisplayName;
            entity.Numara = request.Numara;

            return entity;
        }
    }
}
