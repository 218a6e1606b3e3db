/*
 * Converts GecmisBelgeler records to and from their DTO with the same nine fields in both
 * directions, and builds or updates one from a GecmisBelgelerRequest. MapRequest creates an entity
 * keyed by the request's Uid only when none is given. It then copies Ad, Numara, Tarih and Aktif,
 * and sets the Laboratuvar id, uid and name only when a Laboratuvar is passed.
 */
using System.Data.Common;


using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;


namespace Syvaza.Business.Mappers
{
    public static class GecmisBelgelerMapper
    {
        #region To Dto
        public static GecmisBelgelerDto Map(GecmisBelgeler item)
        {
            return new GecmisBelgelerDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Numara = item.Numara,
                Tarih = item.Tarih,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Id = item.Id,
                Aktif = item.Aktif
            };
        }

        #endregion

        #region From Dto
        /// <summary>
        /// LaboratuvarId is not copied; only the uid and name of the linked Laboratuvar travel
        /// between entity and DTO.
        /// </summary>
        public static GecmisBelgeler Map(GecmisBelgelerDto item)
        {
            return new GecmisBelgeler
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Numara = item.Numara,
                Tarih = item.Tarih,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Id = item.Id,
                Aktif = item.Aktif
            };
        }

        #endregion

        #region From
        public static GecmisBelgeler MapRequest(GecmisBelgelerRequest request,
            GecmisBelgeler entity = null ,
            Laboratuvar laboratuvar = null)
        {
            // The Uid is set only on creation, so an entity passed in keeps its own.
            if (entity == null)
                entity = new GecmisBelgeler()
                {
                    Uid = request.Uid,
                };

            // Aciklama is not taken from the request, so an update leaves the stored description
            // as it was.
            entity.Ad = request.Ad;
            entity.Numara = request.Numara;
            entity.Tarih = request.Tarih;
            entity.Aktif = request.Aktif;
            // A null laboratuvar leaves the existing link unchanged rather than clearing it.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            return entity;
        }

        #endregion
    }
}
