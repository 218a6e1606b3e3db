/*
 * Converts DenetimEmisyonImisyon records between three shapes: the stored entity, the DTO and the
 * incoming request. The two Map overloads copy properties one to one, each in its own direction.
 * MapRequest either fills a fresh entity or overwrites an existing one from a request. It also
 * turns numeric ids into stored display names and fills id, Uid and name columns from file,
 * laboratory and measurement records the caller has already loaded. No state is shared between
 * calls, and each method works only on its arguments.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;
using Syvaza.Core.Enumerations;
using Syvaza.Contract.Enumerations;

namespace Syvaza.Business.Mappers
{
    public static class DenetimEmisyonImisyonMapper
    {
        /// <summary>
        /// Flat copy from entity to DTO in which the name and Uid columns are copied as stored, so
        /// the DTO shows the texts saved by the last MapRequest. It carries IptalDosyasiUid but not
        /// the IptalDosyasi name, and it does carry OlcumNumarasiUid and OlcumNumarasi. A null item
        /// throws NullReferenceException on the first property read.
        /// </summary>
        public static DenetimEmisyonImisyonDto Map(DenetimEmisyonImisyon item)
        {
            return new DenetimEmisyonImisyonDto
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,

                DenetimiYapanLaboratuvarUid = item.DenetimiYapanLaboratuvarUid,
                DenetimiYapanLaboratuvar = item.DenetimiYapanLaboratuvar,
                OlcumYapilanTesisUid = item.OlcumYapilanTesisUid,
                OlcumYapilanTesis = item.OlcumYapilanTesis,
                DenetimKayitNumarasi = item.DenetimKayitNumarasi,
                DenetimTarihi = item.DenetimTarihi,  
                DenetimSonucuId = item.DenetimSonucuId,
                KurumTuruId = item.KurumTuruId,
                IlId = item.IlId,
                OlcumYapilmadiMi = item.OlcumYapilmadiMi,
                OlcumYapilmamaAciklama = item.OlcumYapilmamaAciklama,
                YapilmamaNedeniId = item.YapilmamaNedeniId,
                DenetimTuruId = item.DenetimTuruId,
                DenetimRaporuUid = item.DenetimRaporuUid,
                IptalDosyasiUid = item.IptalDosyasiUid,
                DenetimRaporu = item.DenetimRaporu,
                OlcumNumarasiUid = item.OlcumNumarasiUid,
                OlcumNumarasi = item.OlcumNumarasi,            
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,

                KaynakBilgisiSonucId = item.KaynakBilgisiSonucId,
                KaynakBilgisiUygunsuzlukNedeniId = item.KaynakBilgisiUygunsuzlukNedeniId,
                KaynakBilgisiAciklama = item.KaynakBilgisiAciklama,
                TarihSonucId = item.TarihSonucId,
                TarihUygunsuzlukNedeniId = item.TarihUygunsuzlukNedeniId,
                TarihAciklama = item.TarihAciklama,
                KisiBilgisiSonucId = item.KisiBilgisiSonucId,
                KisiBilgisiUygunsuzlukNedeniId = item.KisiBilgisiUygunsuzlukNedeniId,
                KisiBilgisiAciklama = item.KisiBilgisiAciklama,
                CihazBilgisiSonucId = item.CihazBilgisiSonucId,
                CihazBilgisiUygunsuzlukNedeniId = item.CihazBilgisiUygunsuzlukNedeniId,
                CihazBilgisiAciklama = item.CihazBilgisiAciklama,
                OlumsuzlukKaynagiId = item.OlumsuzlukKaynagiId,
                ParametreSonucId = item.ParametreSonucId,
                ParametreUygunsuzlukNedeniId = item.ParametreUygunsuzlukNedeniId,
                ParametreAciklama = item.ParametreAciklama
            };
        }

        /// <summary>
        /// Reverse copy into a new entity. It sets the IptalDosyasi name but not the
        /// OlcumNumarasiUid and OlcumNumarasi pair. Text columns such as DenetimSonucu, KurumTuru
        /// and Il, and the numeric keys DenetimRaporuId, LaboratuvarId and IptalDosyasiId, stay at
        /// their defaults, so the result is not a full copy of a stored row.
        /// </summary>
        public static DenetimEmisyonImisyon Map(DenetimEmisyonImisyonDto item)
        {
            return new DenetimEmisyonImisyon
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                DenetimiYapanLaboratuvarUid = item.DenetimiYapanLaboratuvarUid,
                DenetimiYapanLaboratuvar = item.DenetimiYapanLaboratuvar,
                OlcumYapilanTesisUid = item.OlcumYapilanTesisUid,
                OlcumYapilanTesis = item.OlcumYapilanTesis,
                DenetimKayitNumarasi = item.DenetimKayitNumarasi,
                DenetimTarihi = item.DenetimTarihi,                
                DenetimSonucuId = item.DenetimSonucuId,
                KurumTuruId = item.KurumTuruId,
                IlId = item.IlId,
                OlcumYapilmadiMi = item.OlcumYapilmadiMi,
                OlcumYapilmamaAciklama = item.OlcumYapilmamaAciklama,
                YapilmamaNedeniId = item.YapilmamaNedeniId,
                DenetimTuruId = item.DenetimTuruId,
                DenetimRaporuUid = item.DenetimRaporuUid,                
                DenetimRaporu = item.DenetimRaporu,
                IptalDosyasiUid = item.IptalDosyasiUid,                
                IptalDosyasi = item.IptalDosyasi,               
                Laboratuvar = item.Laboratuvar,
                LaboratuvarUid = item.LaboratuvarUid,
                KaynakBilgisiSonucId = item.KaynakBilgisiSonucId,
                KaynakBilgisiUygunsuzlukNedeniId = item.KaynakBilgisiUygunsuzlukNedeniId,
                KaynakBilgisiAciklama = item.KaynakBilgisiAciklama,
                TarihSonucId = item.TarihSonucId,
                TarihUygunsuzlukNedeniId = item.TarihUygunsuzlukNedeniId,
                TarihAciklama = item.TarihAciklama,
                KisiBilgisiSonucId = item.KisiBilgisiSonucId,
                KisiBilgisiUygunsuzlukNedeniId = item.KisiBilgisiUygunsuzlukNedeniId,
                KisiBilgisiAciklama = item.KisiBilgisiAciklama,
                CihazBilgisiSonucId = item.CihazBilgisiSonucId,
                CihazBilgisiUygunsuzlukNedeniId = item.CihazBilgisiUygunsuzlukNedeniId,
                CihazBilgisiAciklama = item.CihazBilgisiAciklama,
                ParametreSonucId = item.ParametreSonucId,
                OlumsuzlukKaynagiId = item.OlumsuzlukKaynagiId,
                ParametreUygunsuzlukNedeniId = item.ParametreUygunsuzlukNedeniId,
                ParametreAciklama = item.ParametreAciklama
            };
        }

        /// <summary>
        /// Creates or updates an entity from a request. To update in place, pass the existing
        /// entity. Columns not assigned here, such as DenetimiYapanLaboratuvar, OlcumYapilanTesis
        /// and the Guncelleyen audit fields, stay as they were. Every related-record parameter is
        /// optional, and a null one leaves its columns unchanged, so an update that does not pass
        /// the report file again keeps the previous report.
        /// </summary>
        public static DenetimEmisyonImisyon MapRequest(DenetimEmisyonImisyonRequest request, DenetimEmisyonImisyon entity = null, Laboratuvar laboratuvar = null, Dosya denetimRaporuDosya = null, Dosya iptalDosyasi = null, Emisyon emisyonOlcumNumarasi = null, Imisyon imisyonOlcumNumarasi = null, GurultuTitresim gurultuOlcumNumarasi = null)
        {
            // Only a new entity takes the request's Uid; an existing one keeps its own, even if
            // request.Uid differs.
            if (entity == null)
            {
                entity = new DenetimEmisyonImisyon
                {
                    Uid = request.Uid
                };
            }

            // Plain values are copied straight from the request, and the Il text is taken from the
            // request as sent rather than looked up from IlId.
            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            entity.OlcumYapilmamaAciklama = request.OlcumYapilmamaAciklama;
            entity.DenetimKayitNumarasi = request.DenetimKayitNumarasi;
            entity.DenetimTarihi = request.DenetimTarihi;
            entity.Il = request.Il;
            entity.IlId = request.IlId;
            entity.OlcumYapilmadiMi = request.OlcumYapilmadiMi;
            entity.DenetimSonucuId = request.DenetimSonucuId;
            // Ids at or below 0 skip the lookup. With DenetimSonucuId 0 the text becomes
            // string.Empty, while with 3 the DisplayName of the DenetimSonucu whose value is 3 is
            // stored next to the id.
            entity.DenetimSonucu = request.DenetimSonucuId > 0 ? Enumeration.FromValue<DenetimSonucu>(request.DenetimSonucuId).DisplayName : string.Empty;
            entity.KurumTuruId = request.KurumTuruId;
            // KurumTuruId has no > 0 guard, so its id always goes to FromValue, and whatever
            // FromValue does with 0 or an unknown value happens here too. DenetimTuruId below
            // works the same way.
            entity.KurumTuru = Enumeration.FromValue<DenetimYapanKurum>(request.KurumTuruId).DisplayName;
            entity.YapilmamaNedeniId = request.YapilmamaNedeniId;
            // Guarded like DenetimSonucuId, so a request with OlcumYapilmadiMi false can send 0
            // here and get an empty YapilmamaNedeni.
            entity.YapilmamaNedeni = request.YapilmamaNedeniId > 0 ? Enumeration.FromValue<OlcumYapilamadiNedeni>(request.YapilmamaNedeniId).DisplayName : string.Empty;
            entity.DenetimTuruId = request.DenetimTuruId;
            entity.DenetimTuru = Enumeration.FromValue<DenetimTuru>(request.DenetimTuruId).DisplayName;
            entity.OlumsuzlukKaynagiId = request.OlumsuzlukKaynagiId;
            // OlumsuzlukKaynagi is the last guarded lookup; with id 0 its text is string.Empty.
            entity.OlumsuzlukKaynagi = request.OlumsuzlukKaynagiId > 0 ? Enumeration.FromValue<OlumsuzlukKaynagi>(request.OlumsuzlukKaynagiId).DisplayName : string.Empty;

            // Each of the five groups (KaynakBilgisi, Tarih, KisiBilgisi, CihazBilgisi, Parametre)
            // stores a Sonuc id and text, an UygunsuzlukNedeni id and text, and an Aciklama. Both
            // lookups in every group run with no > 0 guard, unlike the guarded ones above.
            entity.KaynakBilgisiSonucId = request.KaynakBilgisiSonucId;
            entity.KaynakBilgisiSonuc = Enumeration.FromValue<DenetimOlcumSonucu>(request.KaynakBilgisiSonucId).DisplayName;
            entity.KaynakBilgisiUygunsuzlukNedeniId = request.KaynakBilgisiUygunsuzlukNedeniId;
            entity.KaynakBilgisiUygunsuzlukNedeni = Enumeration.FromValue<UygunsuzlukNedeni>(request.KaynakBilgisiUygunsuzlukNedeniId).DisplayName;
            entity.KaynakBilgisiAciklama = request.KaynakBilgisiAciklama;
            entity.TarihSonucId = request.TarihSonucId;
            entity.TarihSonuc = Enumeration.FromValue<DenetimOlcumSonucu>(request.TarihSonucId).DisplayName;
            entity.TarihUygunsuzlukNedeniId = request.TarihUygunsuzlukNedeniId;
            entity.TarihUygunsuzlukNedeni = Enumeration.FromValue<UygunsuzlukNedeni>(request.TarihUygunsuzlukNedeniId).DisplayName;
            entity.TarihAciklama = request.TarihAciklama;
            entity.KisiBilgisiSonucId = request.KisiBilgisiSonucId;
            entity.KisiBilgisiSonuc = Enumeration.FromValue<DenetimOlcumSonucu>(request.KisiBilgisiSonucId).DisplayName;
            entity.KisiBilgisiUygunsuzlukNedeniId = request.KisiBilgisiUygunsuzlukNedeniId;
            entity.KisiBilgisiUygunsuzlukNedeni = Enumeration.FromValue<UygunsuzlukNedeni>(request.KisiBilgisiUygunsuzlukNedeniId).DisplayName;
            entity.KisiBilgisiAciklama = request.KisiBilgisiAciklama;
            entity.CihazBilgisiSonucId = request.CihazBilgisiSonucId;
            entity.CihazBilgisiSonuc = Enumeration.FromValue<DenetimOlcumSonucu>(request.CihazBilgisiSonucId).DisplayName;
            entity.CihazBilgisiUygunsuzlukNedeniId = request.CihazBilgisiUygunsuzlukNedeniId;
            entity.CihazBilgisiUygunsuzlukNedeni = Enumeration.FromValue<UygunsuzlukNedeni>(request.CihazBilgisiUygunsuzlukNedeniId).DisplayName;
            entity.CihazBilgisiAciklama = request.CihazBilgisiAciklama;
            entity.ParametreSonucId = request.ParametreSonucId;
            entity.ParametreSonuc = Enumeration.FromValue<DenetimOlcumSonucu>(request.ParametreSonucId).DisplayName;
            entity.ParametreUygunsuzlukNedeniId = request.ParametreUygunsuzlukNedeniId;
            entity.ParametreUygunsuzlukNedeni = Enumeration.FromValue<UygunsuzlukNedeni>(request.ParametreUygunsuzlukNedeniId).DisplayName;
            entity.ParametreAciklama = request.ParametreAciklama;

            // Id, Uid and Ad are copied together from the loaded Dosya so the three report columns
            // match one file. When no file is passed, all three keep their earlier values, and on
            // a new entity they stay at their defaults.
            if (denetimRaporuDosya != null)
            {
                entity.DenetimRaporuId = denetimRaporuDosya.Id;
                entity.DenetimRaporuUid = denetimRaporuDosya.Uid;
                entity.DenetimRaporu = denetimRaporuDosya.Ad;
            }

            // IptalDosyasi follows the same pattern: all three columns come from one Dosya or none
            // change.
            if (iptalDosyasi != null)
            {
                entity.IptalDosyasiId = iptalDosyasi.Id;
                entity.IptalDosyasiUid = iptalDosyasi.Uid;
                entity.IptalDosyasi = iptalDosyasi.Ad;
            }
            
            // LaboratuvarId, LaboratuvarUid and the Laboratuvar name come from one record.
            // DenetimiYapanLaboratuvar is a separate column and is not touched here.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.Laboratuvar = laboratuvar.Ad;
            }

            // The three measurement sources write the same two columns, and they are checked in
            // the order Emisyon, Imisyon, GurultuTitresim, so if more than one is passed the last
            // non-null one wins. For example, with both imisyon and gurultu given, OlcumNumarasi
            // ends up as the GurultuTitresim KayitNumarasi. No numeric Id column is set for the
            // measurement.
            if (emisyonOlcumNumarasi != null)
            {
                entity.OlcumNumarasiUid = emisyonOlcumNumarasi.Uid;
                entity.OlcumNumarasi = emisyonOlcumNumarasi.KayitNumarasi;
            }
                
            if (imisyonOlcumNumarasi != null)
            {
                entity.OlcumNumarasiUid = imisyonOlcumNumarasi.Uid;
                entity.OlcumNumarasi = imisyonOlcumNumarasi.KayitNumarasi;
            }

            if (gurultuOlcumNumarasi != null)
            {
                entity.OlcumNumarasiUid = gurultuOlcumNumarasi.Uid;
                entity.OlcumNumarasi = gurultuOlcumNumarasi.KayitNumarasi;
            }
               

            // When an entity was passed in, this is that same instance, already changed in place.
            return entity;
        }

    }
}
