/*
 * Converts penalty application records between the stored entity, the outward DTO and the incoming
 * request. The two Map overloads copy the same nineteen fields in each direction. They carry
 * related records only as a Uid plus a text copy, such as a laboratory name, and never as the
 * numeric Id. MapRequest writes onto a new or caller-supplied entity. It takes the related
 * records' Id, Uid and name from objects the caller has already loaded, and it recomputes the
 * total score from the request's score lines.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using System.Collections.Generic;
using System.Linq;

namespace Syvaza.Business.Mappers
{
    public class CezaBasvurusuMapper
    {
        /// <summary>
        /// Score lines are not read from the entity; the caller passes them in already converted,
        /// so the DTO's CezaPuanlari reflects only what that caller supplied.
        /// </summary>
        public static CezaBasvurusuDto Map(CezaBasvurusu item, List<CezaBasvurusuPuaniDto> puanlar)
        {
            var result = new CezaBasvurusuDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                CezaIslemNumarasi = item.CezaIslemNumarasi,
                BasvuruTarihi = item.BasvuruTarihi,
                Kullanici = item.Kullanici,
                KullaniciUid = item.KullaniciUid,
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                SikayetiBildirenIlMudurlugu = item.SikayetiBildirenIlMudurlugu,
                SikayetiBildirenIlMudurluguUid = item.SikayetiBildirenIlMudurluguUid,
                SikayetiBildirenLaboratuvar = item.SikayetiBildirenLaboratuvar,
                SikayetiBildirenLaboratuvarUid = item.SikayetiBildirenLaboratuvarUid,
                DenetimNumarasi = item.DenetimNumarasi,
                DenetimNumarasiUid = item.DenetimNumarasiUid,
                ToplamPuan = item.ToplamPuan
            };
            // A null list leaves CezaPuanlari at whatever the DTO itself initializes it to,
            // instead of overwriting it with null.
            if (puanlar != null)
            {
                result.CezaPuanlari = puanlar;
            }
            return result;
        }

        /// <summary>
        /// Only Uid and the copied Uid and text fields carry identity here; Id and the related Id
        /// fields keep their default values.
        /// </summary>
        public static CezaBasvurusu Map(CezaBasvurusuDto item)
        {
            return new CezaBasvurusu()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                CezaIslemNumarasi = item.CezaIslemNumarasi,
                BasvuruTarihi = item.BasvuruTarihi,
                Kullanici = item.Kullanici,
                KullaniciUid = item.KullaniciUid,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.Laboratuvar,
                SikayetiBildirenIlMudurlugu = item.SikayetiBildirenIlMudurlugu,
                SikayetiBildirenIlMudurluguUid = item.SikayetiBildirenIlMudurluguUid,
                SikayetiBildirenLaboratuvar = item.SikayetiBildirenLaboratuvar,
                SikayetiBildirenLaboratuvarUid = item.SikayetiBildirenLaboratuvarUid,
                DenetimNumarasi = item.DenetimNumarasi,
                DenetimNumarasiUid = item.DenetimNumarasiUid,
                ToplamPuan = item.ToplamPuan
            };
        }

        /// <summary>
        /// Updates the given entity in place, or creates one keyed by request.Uid when none is
        /// passed, so an existing entity keeps its own Uid. Ad, Guncelleyen, GuncellemeTarihi and
        /// the Kullanici fields are never set by this method.
        /// </summary>
        public static CezaBasvurusu MapRequest(
            CezaBasvurusuRequest request, 
            CezaBasvurusu entity = null,
            Laboratuvar laboratuvar = null,
            Grup sikayetiBildirenMudurluk = null,
            Laboratuvar sikayetiBildirenLaboratuvar = null,
            Denetim denetim = null
        )
        {
            if (entity == null)
            {
                entity = new CezaBasvurusu { Uid = request.Uid };
            }

            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            entity.CezaIslemNumarasi = request.CezaIslemNumarasi;
            entity.BasvuruTarihi = request.BasvuruTarihi;
            // The total is the sum of the request's line scores: lines of 10 and 15 give 25, and
            // an empty list gives 0. CezaPuanlari must not be null, because Sum throws on a null
            // source.
            entity.ToplamPuan = request.CezaPuanlari.Sum(x => x.Puan);

            // Each related record is optional. A null argument leaves the matching Id, Uid and
            // name fields as they were, so on an update the old link stays instead of being
            // cleared.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            if (sikayetiBildirenMudurluk != null)
            {
                entity.SikayetiBildirenIlMudurluguId = sikayetiBildirenMudurluk.Id;
                entity.SikayetiBildirenIlMudurluguUid = sikayetiBildirenMudurluk.Uid;
                entity.SikayetiBildirenIlMudurlugu = sikayetiBildirenMudurluk.Ad;
            }

            if (sikayetiBildirenLaboratuvar != null)
            {
                entity.SikayetiBildirenLaboratuvarId = sikayetiBildirenLaboratuvar.Id;
                entity.SikayetiBildirenLaboratuvarUid = sikayetiBildirenLaboratuvar.Uid;
                entity.SikayetiBildirenLaboratuvar = sikayetiBildirenLaboratuvar.Ad;
            }

            if (denetim != null)
            {
                entity.DenetimNumarasiId = denetim.Id;
                entity.DenetimNumarasiUid = denetim.Uid;
                entity.DenetimNumarasi = denetim.DenetimNumarasi;
            }

            return entity;
        }
    }
}
