/*
 * Builds LaboratuvarParametreCihazi records in three ways: a DTO view of one, a copy of a
 * BasvuruParametreCihazi attached to a given Laboratuvar, and a new or updated record from a
 * request and a LaboratuvarCihazi. The copy from BasvuruParametreCihazi reuses that row's Uid and
 * carries its Mevzuat, Kapsam, Parametre and Metot fields. It takes the Laboratuvar name, id and
 * uid from the laboratuvar argument. MapRequest creates a Uid from StringHelper.ToNoDashString
 * only for a new entity, and sets the device and LaboratuvarUid from the given LaboratuvarCihazi.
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
    public static class LaboratuvarParametreCihaziMapper
    {
        #region To Dto
        /// <summary>
        /// Only the device, Laboratuvar and parameter-link fields go into the DTO; the Mevzuat,
        /// Kapsam, Parametre and Metot fields are not copied.
        /// </summary>
        public static LaboratuvarParametreCihaziDto Map(LaboratuvarParametreCihazi item)
        {
            return new LaboratuvarParametreCihaziDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                BelgeParametresiUid = item.BelgeParametresiUid,
                Cihaz = item.Cihaz,
                CihazId = item.CihazId,
                CihazUid = item.CihazUid,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarId = item.LaboratuvarId,
                LaboratuvarUid = item.LaboratuvarUid,
            };
        }

        #endregion

        #region From Dto
        /// <summary>
        /// The Uid is copied from the source row, not regenerated, so both records share one Uid.
        /// The laboratuvar argument is read without a check and must be non-null.
        /// </summary>
        public static LaboratuvarParametreCihazi Map(BasvuruParametreCihazi item,Laboratuvar laboratuvar)
        {
            return new LaboratuvarParametreCihazi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                BelgeParametresiUid = item.BelgeParametresiUid,
                Cihaz =  item.Cihaz,
                CihazId = item.CihazId ,
                CihazUid =item.CihazUid,
                Mevzuat = item.Mevzuat,
                MevzuatId = item.MevzuatId,
                MevzuatUid = item.MevzuatUid,
                Kapsam = item.Kapsam,
                KapsamId = item.KapsamId,
                KapsamUid = item.KapsamUid,
                Parametre = item.Parametre,
                ParametreId = item.ParametreId,
                ParametreUid = item.ParametreUid,
                Metot = item.Metot,
                MetotId = item.MetotId,
                MetotUid = item.MetotUid,
                Laboratuvar = laboratuvar.Ad,
                LaboratuvarId = laboratuvar.Id,
                LaboratuvarUid = laboratuvar.Uid,
                MetotAciklama = item.MetotAciklama
            };
        }

        #endregion


        #region From
        public static LaboratuvarParametreCihazi MapRequest(LaboratuvarParametreCihaziRequest request,
            LaboratuvarParametreCihazi entity = null,
            LaboratuvarCihazi laboratuvarCihazi = null)
        {
            // A new Uid is generated only when no entity is passed.
            if (entity == null)
                entity = new LaboratuvarParametreCihazi()
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid())
                };
      
            // Guncelleyen and BelgeParametresiUid are overwritten from the request on every call,
            // whatever the request holds.
            entity.Guncelleyen = request.Guncelleyen;
            entity.BelgeParametresiUid = request.BelgeParametresiUid;
            // LaboratuvarUid comes from the device's own LaboratuvarUid, so the record follows the
            // Laboratuvar that owns the device. LaboratuvarId and the Laboratuvar name are not set
            // by this method.
            if (laboratuvarCihazi != null)
                entity.LaboratuvarUid = laboratuvarCihazi.LaboratuvarUid;
            if (laboratuvarCihazi != null)
            {
                // The device's numeric Id, Uid and Ad become CihazId, CihazUid and the Cihaz name.
                entity.CihazId = laboratuvarCihazi.Id;
                entity.CihazUid = laboratuvarCihazi.Uid;
                entity.Cihaz = laboratuvarCihazi.Ad;
            }
            return entity;
        }

        #endregion
    }
}
