/*
 * Converts Isbirligi records between the entity, its IsbirligiDto and an incoming
 * IsbirligiRequest. The two Map overloads copy the same fields in opposite directions. MapRequest
 * either creates a new entity or updates the one it is given. Both laboratory links come from
 * Laboratuvar entities loaded separately rather than from the request, so the caller resolves them
 * before calling MapRequest.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class IsbirligiMapper
    {
        /// <summary>
        /// Copies the stored values unchanged. The numeric LaboratuvarId and IsteyenLaboratuvarId
        /// that MapRequest sets are not part of this copy.
        /// </summary>
        public static IsbirligiDto Map(Isbirligi item)
        {
            var dto = new IsbirligiDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,

                KullanimBaslangicTarihi = item.KullanimBaslangicTarihi,
                KullanimBitisTarihi = item.KullanimBitisTarihi,
                IsteyenLaboratuvarUid = item.IsteyenLaboratuvarUid,
                IsteyenLaboratuvar = item.IsteyenLaboratuvar,
                ReferansUid = item.ReferansUid,
                ReferansTablo = item.ReferansTablo,
                Atandi = item.Atandi,
            };

            return dto;
        }

        /// <summary>
        /// Builds a detached entity without LaboratuvarId or IsteyenLaboratuvarId, so both keep
        /// their default values unless the caller sets them.
        /// </summary>
        public static Isbirligi Map(IsbirligiDto item)
        {
            var entity = new Isbirligi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,

                KullanimBaslangicTarihi = item.KullanimBaslangicTarihi,
                KullanimBitisTarihi = item.KullanimBitisTarihi,
                IsteyenLaboratuvarUid = item.IsteyenLaboratuvarUid,
                IsteyenLaboratuvar = item.IsteyenLaboratuvar,
                ReferansUid = item.ReferansUid,
                ReferansTablo = item.ReferansTablo,
                Atandi = item.Atandi,
            };

            return entity;
        }

        /// <summary>
        /// Ad and Atandi are never read from the request. An update keeps their current values, and
        /// a new entity leaves them at their defaults.
        /// </summary>
        public static Isbirligi MapRequest(IsbirligiRequest request, Isbirligi entity = null, Laboratuvar laboratuvar = null, Laboratuvar isteyenLaboratuvar = null)
        {
            // With no existing entity, a new one is created carrying the request's Uid. Otherwise
            // the given entity is changed in place and returned.
            if (entity == null)
            {
                entity = new Isbirligi
                {
                    Uid = request.Uid,
                };
            }

            entity.Aciklama = request.Aciklama;
            entity.ReferansUid = request.ReferansUid;
            entity.ReferansTablo = request.ReferansTablo;
            entity.KullanimBaslangicTarihi = request.KullanimBaslangicTarihi;
            entity.KullanimBitisTarihi = request.KullanimBitisTarihi;

            // Id, Uid and name are written together from the loaded laboratory. A null laboratuvar
            // leaves the current owner link as it was.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            // Follows the same rule as the owning laboratory. Passing null keeps the requesting
            // laboratory already stored.
            if (isteyenLaboratuvar != null)
            {
                entity.IsteyenLaboratuvarId = isteyenLaboratuvar.Id;
                entity.IsteyenLaboratuvarUid = isteyenLaboratuvar.Uid;
                entity.IsteyenLaboratuvar = isteyenLaboratuvar.Ad;
            }

            return entity;
        }
    }
}
