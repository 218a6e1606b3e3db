/*
 * Maps application laboratory file records between the entity, DTO and request forms, and links
 * proficiency certificate files to an application. MapRequest and MapBelgeRequest update a
 * caller-supplied entity in place and return it, so callers can pass an already loaded entity;
 * MapRequest can also create one. The Map overload taking a LaboratuvarDosyasi copies an existing
 * laboratory file into a new application-level record under a freshly generated Uid.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using System;

namespace Syvaza.Business.Mappers
{
    public class BasvuruLaboratuvarDosyasiMapper
    {
        public static BasvuruLaboratuvarDosyasiDto Map(BasvuruLaboratuvarDosyasi item)
        {
            return new BasvuruLaboratuvarDosyasiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                Dosya = item.Dosya,
                DosyaUid = item.DosyaUid,
                DosyaTuruId = item.DosyaTuruId,
                OlusturmaTarihi = item.OlusturmaTarihi,
            };
        }

        public static BasvuruLaboratuvarDosyasi Map(BasvuruLaboratuvarDosyasiDto item)
        {
            return new BasvuruLaboratuvarDosyasi
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                Dosya = item.Dosya,
                DosyaUid = item.DosyaUid,
                DosyaTuruId = item.DosyaTuruId,
                OlusturmaTarihi = item.OlusturmaTarihi,
            };
        }

        // Request => Entity
        public static BasvuruLaboratuvarDosyasi MapRequest(BasvuruYeterlikLaboratuvarDosyasiRequest request, BasvuruLaboratuvarDosyasi entity = null, Dosya dosya = null)
        {
            // The Uid comes from the request only when a new entity is created. An existing entity
            // keeps its own Uid: entity.Uid "a" with request.Uid "b" stays "a".
            if (entity == null)
            {
                entity = new BasvuruLaboratuvarDosyasi
                {
                    Uid = request.Uid,
                };
            }

            // The request's Guncelleyen is recorded as Olusturan; the entity's own Guncelleyen is
            // not set here.
            entity.Olusturan = request.Guncelleyen;
            entity.Aciklama = request.Aciklama;
            entity.BasvuruUid = request.BasvuruUid;
            entity.DosyaTuruId = request.DosyaTuruId;
            // Stores the display name of the LaboratuvarDosyaTuru whose value matches DosyaTuruId,
            // so the type's id and its text are written together.
            entity.DosyaTuru = Enumeration.FromValue<LaboratuvarDosyaTuru>(request.DosyaTuruId).DisplayName;
            // Without a dosya, any previously linked file fields are left as they were.
            if (dosya != null)
            {
                entity.DosyaId = dosya.Id; 
                entity.DosyaUid= dosya.Uid;
                entity.Dosya = dosya.Ad;
            }

            return entity;
        }

        /// <summary>
        /// BelgeTuru 1 puts the file Uid in YeterlikBelgesiUid, and 2 puts it in
        /// YeterlikBelgesiEkiUid. Any other value, such as 3, returns entity unchanged. The same
        /// instance is returned in every case.
        /// </summary>
        public static Basvuru MapBelgeRequest(BasvuruYeterlikLaboratuvarBelgesiRequest request, Basvuru entity)
        {
            if (request.BelgeTuru == 1)
            {
                entity.YeterlikBelgesiUid = request.DosyaUid;
            }
            else if (request.BelgeTuru == 2)
            {
                entity.YeterlikBelgesiEkiUid = request.DosyaUid;

            }
            return entity;
        }

        public static BasvuruLaboratuvarDosyasi Map(LaboratuvarDosyasi item,Basvuru basvuru)
        {
            return new BasvuruLaboratuvarDosyasi
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                DosyaTuruId = item.DosyaTuruId,
                DosyaTuru = item.DosyaTuru,
                Aciklama = item.Aciklama,
                DosyaId = item.DosyaId,
                Dosya = item.Dosya,
                DosyaUid = item.DosyaUid,
                OlusturmaTarihi = item.OlusturmaTarihi,
                BasvuruUid= basvuru.Uid
            };
        }


    }
}
