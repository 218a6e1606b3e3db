/*
 * Converts laboratory file records between the data entity, its DTO, an application-stage file
 * record and a step-3 detail request. The DTO-to-entity and entity-to-DTO overloads copy the same
 * eight fields in each direction. The application overload builds a new record bound to a given
 * laboratory. MapRequest either builds a new entity or updates the one passed in.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class LaboratuvarDosyasiMapper
    {
        public static LaboratuvarDosyasiDto Map(LaboratuvarDosyasi item) => new LaboratuvarDosyasiDto()
        {
            Uid = item.Uid,
            Guncelleyen = item.Guncelleyen,
            Aktif = item.Aktif,
            Aciklama = item.Aciklama,
            DosyaTuruId = item.DosyaTuruId,
            Dosya = item.Dosya,
            DosyaUid = item.DosyaUid,
            OlusturmaTarihi = item.OlusturmaTarihi,
        };

        public static LaboratuvarDosyasi Map(LaboratuvarDosyasiDto item) => new LaboratuvarDosyasi()
        {
            Uid = item.Uid,
            Guncelleyen = item.Guncelleyen,
            Aktif = item.Aktif,
            Aciklama = item.Aciklama,
            DosyaTuruId = item.DosyaTuruId,
            Dosya = item.Dosya,
            DosyaUid = item.DosyaUid,
            OlusturmaTarihi = item.OlusturmaTarihi,
        };

        /// <summary>
        /// Builds a separate record for the given laboratory. Its Uid comes from a new Guid passed
        /// through StringHelper.ToNoDashString rather than being copied, so each call yields its
        /// own Uid. The laboratory name, Id and Uid come from laboratuvar, which must not be null.
        /// </summary>
        public static LaboratuvarDosyasi Map(BasvuruLaboratuvarDosyasi item, Laboratuvar laboratuvar) => new LaboratuvarDosyasi()
        {
            Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
            Guncelleyen = item.Guncelleyen,
            Aktif = item.Aktif,
            DosyaTuruId = item.DosyaTuruId,
            DosyaTuru = item.DosyaTuru,
            Aciklama = item.Aciklama,
            DosyaId = item.DosyaId,
            Dosya = item.Dosya,
            DosyaUid = item.DosyaUid,
            OlusturmaTarihi = item.OlusturmaTarihi,
            Laboratuvar = laboratuvar.Ad,
            LaboratuvarId = laboratuvar.Id,
            LaboratuvarUid = laboratuvar.Uid,
        };

        /// <summary>
        /// A passed entity is changed in place and returned, keeping its Uid; otherwise a new one
        /// takes request.Uid. A null dosya or laboratuvar leaves those fields untouched, so an
        /// update keeps the earlier file and laboratory links.
        /// </summary>
        public static LaboratuvarDosyasi MapRequest(LaboratuvarDetayAdim3Request request, LaboratuvarDosyasi entity = null, Dosya dosya = null, Laboratuvar laboratuvar = null)
        {
            if (entity is null)
            {
                entity = new LaboratuvarDosyasi()
                {
                    Uid = request.Uid,
                };
            }

            entity.Olusturan = request.Guncelleyen;

            entity.Aciklama = request.Aciklama;

            entity.DosyaTuruId = request.DosyaTuruId;
            // The stored type text is the DisplayName of the LaboratuvarDosyaTuru member whose
            // value equals DosyaTuruId, looked up through Enumeration.FromValue.
            entity.DosyaTuru = Core.Enumerations.Enumeration.FromValue<Contract.Enumerations.LaboratuvarDosyaTuru>(request.DosyaTuruId).DisplayName;

            if (!(dosya is null))
            {
                entity.DosyaId = dosya.Id;
                entity.DosyaUid = dosya.Uid;
                entity.Dosya = dosya.Ad;
            }

            if (!(laboratuvar is null))
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            return entity;
        }
    }
}
