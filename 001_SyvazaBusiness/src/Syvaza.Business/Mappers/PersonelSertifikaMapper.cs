/*
 * Moves PersonelSertifika records, each with a file reference and a personnel link, between the
 * entity, its DTO and a PersonelSertifikaRequest. The Map overloads copy the same twelve fields
 * both ways. MapRequest applies request values to a new or existing entity and sets the person
 * from a loaded application-stage or laboratory personnel entity.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class PersonelSertifikaMapper
    {
        public static PersonelSertifikaDto Map(PersonelSertifika item)
        {
            var dto = new PersonelSertifikaDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaUid = item.DosyaUid,
                DosyaAdi = item.DosyaAdi,
                PersonelUid = item.PersonelUid,
                Personel = item.Personel,
                ReferansTablo = item.ReferansTablo,
                IsDeleted = item.IsDeleted,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
            };

            return dto;
        }

        /// <summary>
        /// PersonelId is not part of the DTO copy, so it remains at its default on the entity built
        /// here.
        /// </summary>
        public static PersonelSertifika Map(PersonelSertifikaDto item)
        {
            var entity = new PersonelSertifika
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                DosyaUid = item.DosyaUid,
                DosyaAdi = item.DosyaAdi,
                PersonelUid = item.PersonelUid,
                Personel = item.Personel,
                ReferansTablo = item.ReferansTablo,
                IsDeleted = item.IsDeleted,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
            };

            return entity;
        }

        /// <summary>
        /// Ad, Aciklama and Guncelleyen are never read from the request, so existing values survive
        /// an update.
        /// </summary>
        public static PersonelSertifika MapRequest(PersonelSertifikaRequest request, PersonelSertifika entity = null, BasvuruLaboratuvarPersoneli basvuruLaboratuvarPersoneli = null, LaboratuvarPersoneli laboratuvarPersoneli = null)
        {
            // Without an existing entity, a new one is created carrying the request's Uid. With
            // one, that same instance is changed and returned.
            if (entity == null)
            {
                entity = new PersonelSertifika
                {
                    Uid = request.Uid,
                };
            }

            entity.Aktif = request.Aktif;
            entity.DosyaUid = request.DosyaUid;
            entity.DosyaAdi = request.DosyaAdi;
            entity.ReferansTablo = request.ReferansTablo;
            entity.IsDeleted = request.IsDeleted;

            if (basvuruLaboratuvarPersoneli != null)
            {
                entity.PersonelId = basvuruLaboratuvarPersoneli.Id;
                entity.PersonelUid = basvuruLaboratuvarPersoneli.Uid;
                entity.Personel = basvuruLaboratuvarPersoneli.Ad;
            }

            // Because this block comes last, a given laboratuvarPersoneli overrides values written
            // from basvuruLaboratuvarPersoneli. With neither argument, the person link does not
            // change.
            if (laboratuvarPersoneli != null)
            {
                entity.PersonelId = laboratuvarPersoneli.Id;
                entity.PersonelUid = laboratuvarPersoneli.Uid;
                entity.Personel = laboratuvarPersoneli.Ad;
            }

            return entity;
        }
    }
}
