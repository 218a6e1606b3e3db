/*
 * Converts lab-staff records of an application between the stored entity, its DTO and the incoming
 * request. It also copies a standalone lab-staff record into a new application-bound record. The
 * two `Map` overloads copy the same fields in opposite directions. `MapRequest` creates or updates
 * an entity from a request and attaches any uploaded files that are passed in.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public static class BasvuruLaboratuvarPersoneliMapper
    {
        public static BasvuruLaboratuvarPersoneliDto Map(BasvuruLaboratuvarPersoneli item)
        {
            // Carries each attached file (certificates, trainings, social-security documents) only
            // as its Uid and name string; the file's numeric Id is not copied into the DTO.
            return new BasvuruLaboratuvarPersoneliDto()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                BasvuruUid = item.BasvuruUid,
                Soyad = item.Soyad,
                Email = item.Email,
                Telefon = item.Telefon,
                DahiliNumara = item.DahiliNumara,
                TCNo = item.TCNo,
                IrtibatKurulacakKisi = item.IrtibatKurulacakKisi,
                Sertifikali = item.Sertifikali,
                Sertifikalar = item.Sertifikalar,
                SertifikalarUid = item.SertifikalarUid,
                Egitimler = item.Egitimler,
                EgitimlerUid = item.EgitimlerUid,
                SGKBelgeleri = item.SGKBelgeleri,
                SGKBelgeleriUid = item.SGKBelgeleriUid,
                PersonelIseBaslangicTarihi = item.PersonelIseBaslangicTarihi,
                PersonelIstenCikisTarihi = item.PersonelIstenCikisTarihi
            };
        }

        public static BasvuruLaboratuvarPersoneli Map(BasvuruLaboratuvarPersoneliDto item)
        {
            // Builds a fresh entity from the DTO rather than updating a tracked one. The file Id
            // columns are left unset, because the DTO does not carry them.
            return new BasvuruLaboratuvarPersoneli()
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                BasvuruUid = item.BasvuruUid,
                Soyad = item.Soyad,
                Email = item.Email,
                Telefon = item.Telefon,
                DahiliNumara = item.DahiliNumara,
                TCNo = item.TCNo,
                IrtibatKurulacakKisi = item.IrtibatKurulacakKisi,
                Sertifikali = item.Sertifikali,
                Sertifikalar = item.Sertifikalar,
                SertifikalarUid = item.SertifikalarUid,
                Egitimler = item.Egitimler,
                EgitimlerUid = item.EgitimlerUid,
                SGKBelgeleri = item.SGKBelgeleri,
                SGKBelgeleriUid = item.SGKBelgeleriUid,
                PersonelIseBaslangicTarihi = item.PersonelIseBaslangicTarihi,
                PersonelIstenCikisTarihi = item.PersonelIstenCikisTarihi
            };
        }

        /// <summary>
        /// Copies a lab-staff record into an application. The copy gets a brand-new dashless GUID
        /// as its Uid, so it never shares an identity with the source record. Its BasvuruUid comes
        /// from the given application, not from the source item. `Sertifikali` and the file Id
        /// columns are not copied.
        /// </summary>
        public static BasvuruLaboratuvarPersoneli Map(LaboratuvarPersoneli item, Basvuru basvuru)
        {
            return new BasvuruLaboratuvarPersoneli()
            {
                Uid = Syvaza.Core.Helpers.StringHelper.ToNoDashString(Guid.NewGuid()),
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Soyad = item.Soyad,
                Telefon = item.Telefon,
                DahiliNumara = item.DahiliNumara,
                Email = item.Email,
                BasvuruUid = basvuru.Uid,
                Aktif = item.Aktif,
                TCNo = item.TCNo,
                IrtibatKurulacakKisi = item.IrtibatKurulacakKisi,
                Sertifikalar = item.Sertifikalar,
                SertifikalarUid = item.SertifikalarUid,
                Egitimler = item.Egitimler,
                EgitimlerUid = item.EgitimlerUid,
                SGKBelgeleri = item.SGKBelgeleri,
                SGKBelgeleriUid = item.SGKBelgeleriUid,
                PersonelIseBaslangicTarihi = item.PersonelIseBaslangicTarihi,
                PersonelIstenCikisTarihi = item.PersonelIstenCikisTarihi
            };
        }

        public static BasvuruLaboratuvarPersoneli MapRequest(BasvuruYeterlikLaboratuvarPersoneliRequest request, BasvuruLaboratuvarPersoneli entity = null,
            Dosya sertifikalar = null, Dosya egitimler = null, Dosya SGKBelgeleri = null)
        {
            // Only a newly created entity takes its Uid from the request; an existing entity keeps
            // its own Uid.
            entity = entity ?? new BasvuruLaboratuvarPersoneli()
            {
                Uid = request.Uid
            };

            entity.BasvuruUid = request.BasvuruUid;
            entity.Aktif = request.Aktif;
            entity.Ad = request.Ad;
            entity.Soyad = request.Soyad;
            entity.Email = request.Email;
            entity.TCNo = request.TCNo;
            entity.Telefon = request.Telefon;
            entity.DahiliNumara = request.DahiliNumara;
            entity.BasvuruUid = request.BasvuruUid;
            entity.Sertifikali = request.Sertifikali;
            entity.IrtibatKurulacakKisi = request.IrtibatKurulacakKisi;
            entity.PersonelIseBaslangicTarihi = request.PersonelIseBaslangicTarihi;
            entity.PersonelIstenCikisTarihi = request.PersonelIstenCikisTarihi;

            // A null file argument leaves the entity's current certificate link untouched, so an
            // update without a new upload keeps the previous file. When a file is given, its Id,
            // Uid and name (`Ad`) are all copied so the three columns stay consistent.
            if (sertifikalar != null)
            {
                entity.SertifikalarId = sertifikalar.Id;
                entity.SertifikalarUid = sertifikalar.Uid;
                entity.Sertifikalar = sertifikalar.Ad;
            }

            // Same rule as for certificates: the training-file link changes only when a file is
            // supplied.
            if (egitimler != null)
            {
                entity.EgitimlerId = egitimler.Id;
                entity.EgitimlerUid = egitimler.Uid;
                entity.Egitimler = egitimler.Ad;
            }

            // Same rule for social-security documents: a null argument keeps the existing link.
            if (SGKBelgeleri != null)
            {
                entity.SGKBelgeleriId = SGKBelgeleri.Id;
                entity.SGKBelgeleriUid = SGKBelgeleri.Uid;
                entity.SGKBelgeleri = SGKBelgeleri.Ad;
            }

            return entity;
        }
    }
}
