/*
 * Maps facility sketch files attached to a source between entity, DTO and request forms.
 * MapRequest takes the file and status fields from the request and the source reference from an
 * optional Kaynak object.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Core.Helpers;

namespace Syvaza.Business.Mappers
{
    public static class KaynakTesisKrokisiMapper
    {
        public static KaynakTesisKrokisiDto Map(KaynakTesisKrokisi item)
        {
            return new KaynakTesisKrokisiDto
            {
                Uid = item.Uid,
                Ad = item.Ad, 
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaUid = item.DosyaUid,
                DosyaAdi = item.DosyaAdi,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak,
                ReferansTablo = item.ReferansTablo,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi
            };
        }

        /// <summary>
        /// Copies the same eleven fields as the entity-to-DTO overload in reverse; KaynakId is
        /// carried by neither overload.
        /// </summary>
        public static KaynakTesisKrokisi Map(KaynakTesisKrokisiDto item)
        {
            return new KaynakTesisKrokisi
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaUid = item.DosyaUid,
                DosyaAdi = item.DosyaAdi,
                KaynakUid = item.KaynakUid,
                Kaynak = item.Kaynak,
                ReferansTablo = item.ReferansTablo,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi
            };
        }

        public static KaynakTesisKrokisi MapRequest(KaynakTesisKrokisiRequest request, KaynakTesisKrokisi entity = null, Kaynak kaynak = null)
        {
            // request.Uid is used only when creating a new entity. Ad, Aciklama and Guncelleyen
            // are never written by this method.
            if (entity == null) entity = new KaynakTesisKrokisi() { Uid = request.Uid };

            entity.Aktif = request.Aktif;
            entity.DosyaUid = request.DosyaUid;
            entity.DosyaAdi = request.DosyaAdi;
            entity.ReferansTablo = request.ReferansTablo;

            // Without a Kaynak object, KaynakId, KaynakUid and the stored source name keep their
            // previous values, so on a new entity they stay unset.
            if (kaynak != null)
            {
                entity.KaynakId = kaynak.Id;
                entity.KaynakUid = kaynak.Uid;
                entity.Kaynak = kaynak.Ad;
            }

            return entity;
        }
    }
}
