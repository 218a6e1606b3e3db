/*
 * Converts BasvuruParametreCihazi records to and from their DTO, and assembles one from up to four
 * related objects. Both DTO mappings copy the same set of Uid and name fields. MapRequest starts
 * from the given entity, or from a new one with a Uid from StringHelper.ToNoDashString. It then
 * fills three groups of fields, each only when its source is non-null: the Basvuru and parameter
 * link from a BasvuruBelgeParametresi, the Mevzuat, Kapsam, Parametre and Metot ids, uids and
 * names from an MKPM, and the device id, uid and name from a BasvuruLaboratuvarCihazi.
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
    public static class BasvuruParametreCihaziMapper
    {
        #region To Dto
        /// <summary>
        /// Only the Uid and name of each linked item are copied; the numeric MevzuatId, KapsamId,
        /// ParametreId, MetotId and CihazId are not carried into the DTO.
        /// </summary>
        public static BasvuruParametreCihaziDto Map(BasvuruParametreCihazi item)
        {
            return new BasvuruParametreCihaziDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                BasvuruUid = item.BasvuruUid,
                BelgeParametresiUid = item.BelgeParametresiUid,
                MevzuatUid = item.MevzuatUid,
                Mevzuat =item.Mevzuat,
                KapsamUid =item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,          
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                CihazUid = item.CihazUid,
                Cihaz = item.Cihaz,
                MetotAciklama = item.MetotAciklama
            };
        }

        #endregion

        #region From Dto
        /// <summary>
        /// The numeric Id fields are not set here, so an entity built from a DTO has only uids and
        /// names for its links.
        /// </summary>
        public static BasvuruParametreCihazi Map(BasvuruParametreCihaziDto item)
        {
            return new BasvuruParametreCihazi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                BasvuruUid = item.BasvuruUid,
                BelgeParametresiUid = item.BelgeParametresiUid,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                MetotUid = item.MetotUid,
                Metot = item.Metot,
                CihazUid = item.CihazUid,
                Cihaz = item.Cihaz,
                MetotAciklama = item.MetotAciklama
            };
        }

        #endregion

        #region From  

        public static BasvuruParametreCihazi MapRequest(BasvuruYeterlikParametreCihaziRequest request,
            BasvuruBelgeParametresi parametreEntitiy,
            BasvuruParametreCihazi entity = null, 
            MKPM mkpm = null,
            BasvuruLaboratuvarCihazi basvuruLaboratuvarCihazi=null)
        {
            // A new Uid is created only for a new entity; an entity passed in keeps its existing
            // Uid.
            if (entity == null)
                entity = new BasvuruParametreCihazi()
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid())
                };

            // BelgeParametresiUid takes the parameter's own Uid, and BasvuruUid comes from that
            // parameter. When it is null, both keep their previous values, or their defaults on a
            // new entity.
            if (parametreEntitiy != null)
            {
                entity.BasvuruUid = parametreEntitiy.BasvuruUid;
                entity.BelgeParametresiUid = parametreEntitiy.Uid;
            }
               
            // Each linked item is set as an id, uid and name triple from the same MKPM, so the
            // three stay in step. Without an MKPM, these fields are left untouched.
            if (mkpm != null)
            {
                entity.MevzuatId = mkpm.MevzuatId;
                entity.MevzuatUid = mkpm.MevzuatUid;
                entity.Mevzuat = mkpm.Mevzuat;
                entity.KapsamId = mkpm.KapsamId;
                entity.KapsamUid = mkpm.KapsamUid;
                entity.Kapsam = mkpm.Kapsam;
                entity.ParametreId = mkpm.ParametreId;
                entity.ParametreUid = mkpm.ParametreUid;
                entity.Parametre = mkpm.Parametre;
                entity.MetotId = mkpm.MetotId;
                entity.MetotUid = mkpm.MetotUid;
                entity.Metot = mkpm.Metot;        
                entity.MetotAciklama = mkpm.MetotAciklama;
            }
            // The device's numeric Id, Uid and Ad become CihazId, CihazUid and the Cihaz name on
            // this row.
            if (basvuruLaboratuvarCihazi != null)
            {
                entity.CihazId = basvuruLaboratuvarCihazi.Id;
                entity.CihazUid = basvuruLaboratuvarCihazi.Uid;
                entity.Cihaz = basvuruLaboratuvarCihazi.Ad;
            }




            
            return entity;
        }
        #endregion
    }


    
}
