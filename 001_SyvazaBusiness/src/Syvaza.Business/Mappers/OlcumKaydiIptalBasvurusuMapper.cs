/*
 * Converts OlcumKaydiIptalBasvurusu records between the entity, its DTO and the request. The two
 * Map methods copy fields one to one in opposite directions. MapRequest creates or updates an
 * entity, resolves display names for the IptalTuru, IptalNedeni and OlcumTuru enumerations, and
 * copies laboratory and record-number data from whichever related records the caller loaded. A
 * record created here starts in IptalStatusu.IncelemeAsamasinda, and this code never changes the
 * status of an existing record.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class OlcumKaydiIptalBasvurusuMapper
    {
        /// <summary>
        /// The DTO carries the enumeration ids but not their display texts such as IptalTuru and
        /// OlcumTuru, which stay on the entity.
        /// </summary>
        public static OlcumKaydiIptalBasvurusuDto Map(OlcumKaydiIptalBasvurusu item)
        {
            OlcumKaydiIptalBasvurusuDto ent = new OlcumKaydiIptalBasvurusuDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                IptalNedeniId = item.IptalNedeniId,
                IptalTuruId = item.IptalTuruId,
                IptalStatusuId = item.IptalStatusuId,
                BasvuruNumarasi = item.BasvuruNumarasi,
                OlcumTuruId = item.OlcumTuruId,
                KayitNumarasiUid = item.KayitNumarasiUid,
                KayitNumarasi = item.KayitNumarasi,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                BasvuruTarihi = item.BasvuruTarihi,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                EskiOlcumBaslangicTarihi = item.EskiOlcumBaslangicTarihi,
                EskiOlcumBitisTarihi = item.EskiOlcumBitisTarihi
            };

            return ent;
        }

        /// <summary>
        /// Builds a new entity from the DTO. BasvuruTarihi, the Id keys and the enumeration display
        /// names are not copied, so they stay at their defaults on the result.
        /// </summary>
        public static OlcumKaydiIptalBasvurusu Map(OlcumKaydiIptalBasvurusuDto item)
        {
            OlcumKaydiIptalBasvurusu ent = new OlcumKaydiIptalBasvurusu
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                BasvuruNumarasi = item.BasvuruNumarasi,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                KayitNumarasiUid = item.KayitNumarasiUid,
                KayitNumarasi = item.KayitNumarasi,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                IptalNedeniId = item.IptalNedeniId,
                IptalTuruId = item.IptalTuruId,
                IptalStatusuId = item.IptalStatusuId,
                OlcumTuruId = item.OlcumTuruId,
                OlcumBaslangicTarihi = item.OlcumBaslangicTarihi,
                OlcumBitisTarihi = item.OlcumBitisTarihi,
                EskiOlcumBaslangicTarihi = item.EskiOlcumBaslangicTarihi,
                EskiOlcumBitisTarihi = item.EskiOlcumBitisTarihi
            };

            return ent;
        }

        public static OlcumKaydiIptalBasvurusu MapRequest(OlcumKaydiIptalBasvurusuRequest request, OlcumKaydiIptalBasvurusu entity = null, Laboratuvar laboratuvar = null, Emisyon emisyon = null, Imisyon imisyon = null, GurultuTitresim gurultuTitresim = null)
        {
            // The initial status is set only when the entity is created here. The request has no
            // status field, so on update the stored IptalStatusuId and IptalStatusu are kept.
            if (entity == null)
                entity = new OlcumKaydiIptalBasvurusu
                {
                    Uid = request.Uid,
                    IptalStatusuId = IptalStatusu.IncelemeAsamasinda.Value,
                    IptalStatusu = IptalStatusu.IncelemeAsamasinda.DisplayName
                };

            // Olusturan is taken from the request's Guncelleyen on every call, so an update also
            // rewrites it with the current editor.
            entity.Olusturan = request.Guncelleyen;
            entity.BasvuruNumarasi = request.BasvuruNumarasi;
            entity.BasvuruTarihi = request.BasvuruTarihi;
            entity.IptalTuruId = request.IptalTuruId;
            // Each id is stored together with the DisplayName of the matching enumeration value,
            // so the entity keeps both the code and its text. None of these three lookups is
            // guarded for 0.
            entity.IptalTuru = Enumeration.FromValue<IptalTuru>(request.IptalTuruId).DisplayName;
            entity.IptalNedeniId = request.IptalNedeniId;
            entity.IptalNedeni = Enumeration.FromValue<IptalNedeni>(request.IptalNedeniId).DisplayName;
            entity.OlcumTuruId = request.OlcumTuruId;
            entity.OlcumTuru = Enumeration.FromValue<OlcumTuru>(request.OlcumTuruId).DisplayName;
            entity.OlcumBaslangicTarihi = request.OlcumBaslangicTarihi;
            entity.OlcumBitisTarihi = request.OlcumBitisTarihi;
            entity.EskiOlcumBaslangicTarihi = request.EskiOlcumBaslangicTarihi;
            entity.EskiOlcumBitisTarihi = request.EskiOlcumBitisTarihi;

            // Laboratory fields change only when a Laboratuvar record is supplied; otherwise the
            // stored values are kept.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            // Emisyon, Imisyon and GurultuTitresim all write the same three KayitNumarasi fields.
            // If several are non-null, the last one checked wins; for example, passing emisyon and
            // gurultuTitresim leaves the GurultuTitresim Id, Uid and KayitNumarasi.
            if (emisyon != null)
            {
                entity.KayitNumarasiId = emisyon.Id;
                entity.KayitNumarasiUid = emisyon.Uid;
                entity.KayitNumarasi = emisyon.KayitNumarasi;
            }

            if (imisyon != null)
            {
                entity.KayitNumarasiId = imisyon.Id;
                entity.KayitNumarasiUid = imisyon.Uid;
                entity.KayitNumarasi = imisyon.KayitNumarasi;
            }

            if (gurultuTitresim != null)
            {
                entity.KayitNumarasiId = gurultuTitresim.Id;
                entity.KayitNumarasiUid = gurultuTitresim.Uid;
                entity.KayitNumarasi = gurultuTitresim.KayitNumarasi;
            }

            return entity;
        }
    }
}
