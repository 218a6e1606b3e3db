/*
 * Converts laboratory staff records between the LaboratuvarPersoneli entity, its DTO, its export
 * DTO, the staff entries of an application (BasvuruLaboratuvarPersoneli) and incoming requests.
 * The laboratory and the certificate, training and SGK document files are linked through an id, a
 * uid and a name text kept side by side. MapRequest is the one method that edits an entity in
 * place. Callers pass the stored entity and any related Laboratuvar or Dosya objects they have,
 * and only the non-null ones overwrite their three linked fields.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class LaboratuvarPersoneliMapper
    {
        /// <summary>
        /// Copies the entity into a new DTO; linked items arrive as uid and name text only, since
        /// no numeric ids such as LaboratuvarId or SertifikalarId are copied.
        /// </summary>
        public static LaboratuvarPersoneliDto Map(LaboratuvarPersoneli item)
        {
            var dto = new LaboratuvarPersoneliDto
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Soyad = item.Soyad,
                Email = item.Email,
                Telefon = item.Telefon,
                DahiliNumara = item.DahiliNumara,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Aktif = item.Aktif,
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
                PersonelIstenCikisTarihi = item.PersonelIstenCikisTarihi,
            };

            return dto;
        }

        /// <summary>
        /// Reverse of the method above, field for field, so numeric link ids such as LaboratuvarId
        /// stay at their defaults on the new entity.
        /// </summary>
        public static LaboratuvarPersoneli Map(LaboratuvarPersoneliDto item)
        {
            var entity = new LaboratuvarPersoneli
            {
                Uid = item.Uid,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Soyad = item.Soyad,
                Email = item.Email,
                Telefon = item.Telefon,
                DahiliNumara = item.DahiliNumara,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                Aktif = item.Aktif,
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
                PersonelIstenCikisTarihi = item.PersonelIstenCikisTarihi,
            };
            return entity;
        }

        /// <summary>
        /// Turns an application's staff entry into a staff entity for the given laboratory;
        /// laboratuvar must not be null, because its Ad, Id and Uid are read directly.
        /// </summary>
        public static LaboratuvarPersoneli Map(BasvuruLaboratuvarPersoneli item, Laboratuvar laboratuvar)
        {
            var entity = new LaboratuvarPersoneli()
            {
                Uid = item.Uid,
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Soyad = item.Soyad,
                Telefon = item.Telefon,
                DahiliNumara = item.DahiliNumara,
                Email = item.Email,
                Laboratuvar = laboratuvar.Ad,
                LaboratuvarId = laboratuvar.Id,
                LaboratuvarUid = laboratuvar.Uid,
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
                PersonelIstenCikisTarihi = item.PersonelIstenCikisTarihi,
            };

            return entity;
        }

        /// <summary>
        /// Export view holding personal, contact, laboratory-name, active and employment-date
        /// fields; it leaves out Uid, the contact-person and certificate flags and the document
        /// links.
        /// </summary>
        public static LaboratuvarPersoneliExportDto ExportMap(LaboratuvarPersoneli item)
        {
            var dto = new LaboratuvarPersoneliExportDto
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Soyad = item.Soyad,
                Email = item.Email,
                Telefon = item.Telefon,
                DahiliNumara = item.DahiliNumara,
                Laboratuvar = item.Laboratuvar,
                TCNo = item.TCNo,
                Aktif = item.Aktif,
                PersonelIseBaslangicTarihi = item.PersonelIseBaslangicTarihi,
                PersonelIstenCikisTarihi = item.PersonelIstenCikisTarihi
            };
            return dto;
        }

        /// <summary>
        /// The parameter SGKBelgeleri shares its name with the entity property: inside the method,
        /// bare SGKBelgeleri is the parameter and entity.SGKBelgeleri is the property.
        /// </summary>
        public static LaboratuvarPersoneli MapRequest(LaboratuvarPersoneliRequest request, LaboratuvarPersoneli entity = null, Laboratuvar laboratuvar = null, Dosya sertifikalar = null, Dosya egitimler = null, Dosya SGKBelgeleri = null)
        {
            // A new entity gets request.Uid; an existing one keeps its Uid and only has the
            // request fields below overwritten.
            if (entity == null)
            {
                entity = new LaboratuvarPersoneli
                {
                    Uid = request.Uid,
                };
            }

            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;
            entity.Aktif = request.Aktif;
            entity.Soyad = request.Soyad;
            entity.Email = request.Email;
            entity.TCNo = request.TCNo;
            entity.Telefon = request.Telefon;
            entity.DahiliNumara = request.DahiliNumara;
            entity.Sertifikali = request.Sertifikali;
            entity.IrtibatKurulacakKisi = request.IrtibatKurulacakKisi;
            entity.PersonelIseBaslangicTarihi = request.PersonelIseBaslangicTarihi;
            entity.PersonelIstenCikisTarihi = request.PersonelIstenCikisTarihi;

            // Each linked object is optional. When one is null, that link's id, uid and name on
            // the entity stay as they were, so an edit without a new file keeps the old one; when
            // one is given, all three are replaced together.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }
            // Certificate file link; the Sertifikali flag is set from the request above whether or
            // not a file is passed here.
            if (sertifikalar != null)
            {
                entity.SertifikalarId = sertifikalar.Id;
                entity.SertifikalarUid = sertifikalar.Uid;
                entity.Sertifikalar = sertifikalar.Ad;
            }
            if (egitimler != null)
            {
                entity.EgitimlerId = egitimler.Id;
                entity.EgitimlerUid = egitimler.Uid;
                entity.Egitimler = egitimler.Ad;
            }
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
