/*
 * Maps inspection records (Denetim) between the entity, DenetimDto, the flatter DenetimExportDto
 * and incoming DenetimRequest data. The two Map overloads copy matching fields in each direction,
 * and ExportMap keeps only readable columns with no Uid fields. MapRequest is the write path. It
 * copies the request's scalar fields and turns enumeration ids into display names. It then copies
 * id, Uid and name from whichever related records the caller has already loaded, so those lookups
 * must happen before the call.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class DenetimMapper
    {
        /// <summary>
        /// DenetimUid is filled from the entity's own Uid, so the DTO carries the same value in
        /// both Uid and DenetimUid.
        /// </summary>
        public static DenetimDto Map(Denetim item)
        {
            return new DenetimDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                IlId = item.IlId,
                Il = item.Il,
                DenetimUid = item.Uid,
                DenetimNumarasi = item.DenetimNumarasi,
                BasvuruUid = item.BasvuruUid,
                BasvuruNumarasi = item.BasvuruNumarasi,
                LaboratuvarIli = item.LaboratuvarIli,
                YerindeIncelemeMi = item.YerindeIncelemeMi,
                DenetimMi = item.DenetimMi,
                IncelemeNedeniId = item.IncelemeNedeniId,
                DenetimNedeniId = item.DenetimNedeniId,
                IncelemeDenetimStatusuId = item.IncelemeDenetimStatusuId,
                HedeflenenBaslangicTarihi = item.HedeflenenBaslangicTarihi,
                HedeflenenBitisTarihi = item.HedeflenenBitisTarihi,
                DenetimBaslangicTarihi = item.DenetimBaslangicTarihi,
                DenetimBitisTarihi = item.DenetimBitisTarihi,
                DosyaSorumlusu = item.DosyaSorumlusu,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                LaboratuvarPersoneli = item.LaboratuvarPersoneli,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid
            };
        }

        public static Denetim Map(DenetimDto item)
        {
            return new Denetim
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                IlId = item.IlId,
                DenetimNumarasi = item.DenetimNumarasi,
                BasvuruUid = item.BasvuruUid,
                BasvuruNumarasi = item.BasvuruNumarasi,
                LaboratuvarIli = item.LaboratuvarIli,
                YerindeIncelemeMi = item.YerindeIncelemeMi,
                DenetimMi = item.DenetimMi,
                IncelemeNedeniId = item.IncelemeNedeniId,
                DenetimNedeniId = item.DenetimNedeniId,
                IncelemeDenetimStatusuId = item.IncelemeDenetimStatusuId,
                HedeflenenBaslangicTarihi = item.HedeflenenBaslangicTarihi,
                HedeflenenBitisTarihi = item.HedeflenenBitisTarihi,
                DenetimBaslangicTarihi = item.DenetimBaslangicTarihi,
                DenetimBitisTarihi = item.DenetimBitisTarihi,
                DosyaSorumlusu = item.DosyaSorumlusu,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                LaboratuvarPersoneli = item.LaboratuvarPersoneli,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid
            };
        }

        /// <summary>
        /// Builds a view for export with names, numbers, flags and dates. It takes the Il text
        /// rather than IlId and carries no Uid fields.
        /// </summary>
        public static DenetimExportDto ExportMap(Denetim item)
        {
            var dto = new DenetimExportDto()
            {
                Il = item.Il,
                DenetimNumarasi = item.DenetimNumarasi,
                BasvuruNumarasi = item.BasvuruNumarasi,
                LaboratuvarIli = item.LaboratuvarIli,
                YerindeIncelemeMi = item.YerindeIncelemeMi,
                HedeflenenBaslangicTarihi = item.HedeflenenBaslangicTarihi,
                HedeflenenBitisTarihi = item.HedeflenenBitisTarihi,
                DenetimBaslangicTarihi = item.DenetimBaslangicTarihi,
                DenetimBitisTarihi = item.DenetimBitisTarihi,
                DosyaSorumlusu = item.DosyaSorumlusu,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarPersoneli = item.LaboratuvarPersoneli
            };
             return dto;
        }

        /// <summary>
        /// Each optional related record is applied only when it is non-null. When one is null, its
        /// Id, Uid and name fields keep what the entity already held, or their defaults on a new
        /// entity.
        /// </summary>
        public static Denetim MapRequest(DenetimRequest request, Denetim entity = null, Kullanici dosyaSorumlusu = null, Laboratuvar laboratuvar = null, LaboratuvarPersoneli laboratuvarPersoneli = null, Basvuru basvuruNumarasi = null)
        {
            // A new entity gets only the request's Uid; an existing entity keeps its own Uid and
            // is updated in place.
            if (entity == null)
                entity = new Denetim() { Uid = request.Uid, };

            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            // This is set from the request first. If a Basvuru is passed, the block near the end
            // overwrites it with that record's number, so the loaded record wins.
            entity.BasvuruNumarasi = request.BasvuruNumarasi;
            entity.DenetimNumarasi = request.DenetimNumarasi;
            entity.DenetimMi = request.DenetimMi;
            entity.YerindeIncelemeMi = request.YerindeIncelemeMi;
            entity.HedeflenenBaslangicTarihi = request.HedeflenenBaslangicTarihi;
            entity.HedeflenenBitisTarihi = request.HedeflenenBitisTarihi;
            entity.DenetimBaslangicTarihi = request.DenetimBaslangicTarihi;
            entity.DenetimBitisTarihi = request.DenetimBitisTarihi;
            entity.IlId = request.IlId;
            entity.IncelemeDenetimStatusuId = request.IncelemeDenetimStatusuId;
            // The status id has no guard, unlike the two reason ids below, so it is always looked
            // up to get its display name.
            entity.IncelemeDenetimStatusu = Enumeration.FromValue<IncelemeDenetimStatusu>(request.IncelemeDenetimStatusuId).DisplayName;
            entity.IncelemeNedeniId = request.IncelemeNedeniId;
            // A reason id of zero or below means no reason: the lookup is skipped and the name
            // becomes an empty string. For example, IncelemeNedeniId 0 stores 0 and "", while a
            // positive id stores the id and its display name. DenetimNedeni below follows the same
            // rule.
            entity.IncelemeNedeni = request.IncelemeNedeniId > 0 ? Enumeration.FromValue<IncelemeNedeni>(request.IncelemeNedeniId).DisplayName : string.Empty;
            entity.DenetimNedeniId = request.DenetimNedeniId;
            entity.DenetimNedeni = request.DenetimNedeniId > 0 ? Enumeration.FromValue<DenetimNedeni>(request.DenetimNedeniId).DisplayName : string.Empty;
            // The responsible user's Ad becomes the stored name, alongside that user's Id and Uid.
            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusu = dosyaSorumlusu.Ad;
            }
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }
            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneli = laboratuvarPersoneli.Ad;
            }
            // Besides setting BasvuruUid, this replaces the number copied from the request
            // earlier, so the number and the Uid describe the same stored application.
            if (basvuruNumarasi != null)
            {
                entity.BasvuruNumarasi = basvuruNumarasi.BasvuruNumarasi;
                entity.BasvuruUid = basvuruNumarasi.Uid;
            }
            return entity;
        }

    }
}
