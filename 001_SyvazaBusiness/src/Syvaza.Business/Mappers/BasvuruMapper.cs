/*
 * Converts application records (Basvuru) into the BasvuruDto and BasvuruExportDto views, and fills
 * Basvuru entities from a Dto, a laboratory or one of several request types. The Dto mappers each
 * copy their own subset of fields; Map(Basvuru) copies the widest set. The request mappers either
 * create a new Basvuru or overwrite the one passed as entity, which is then returned. All of them
 * except the address-info variant first call MapBasvuruRequestBase for the shared fields, and the
 * kind-specific ones then set TipId/Tip, status, reason and related-record columns. Optional
 * related objects are copied only when non-null, so passing null keeps whatever the entity already
 * held.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using System.Collections.Generic;

namespace Syvaza.Business.Mappers
{
    /// <summary>
    /// Holds only static methods and no fields, so callers use it without an instance. The methods
    /// share nothing except the private MapBasvuruRequestBase helper.
    /// </summary>
    public class BasvuruMapper
    {
        /// <summary>
        /// Copies the widest field set of the three entity-to-Dto mappers: MapList and
        /// MapListCikarilacak each copy a subset of these fields. Entity name columns go to Dto
        /// properties without the suffix: LaboratuvarAdi becomes Laboratuvar, DosyaSorumlusuAdi
        /// becomes DosyaSorumlusu, LaboratuvarPersoneliAdi becomes LaboratuvarPersoneli and
        /// MevzuatAdi becomes Mevzuat. Display-name columns such as Statu and Tip are not copied,
        /// only their ids. There is no null check, so a null item fails on the first member access.
        /// </summary>
        public static BasvuruDto Map(Basvuru item)
        {
            var result = new BasvuruDto
            {
                Id = item.Id,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                AkreditasyonBelgeLinki = item.AkreditasyonBelgeLinki,
                AkreditasyonBelgeStatusuId = item.AkreditasyonBelgeStatusuId,
                AkreditasyonNumarasi = item.AkreditasyonNumarasi,
                BasvuruTarihi = item.BasvuruTarihi,
                BelgeNumarasi = item.BelgeNumarasi,
                BasvuruNumarasi = item.BasvuruNumarasi,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.LaboratuvarAdi,
                DenetimNumarasiUid = item.DenetimNumarasiUid,
                DenetimNumarasi = item.DenetimNumarasi,
                LaboratuvarTuruId = item.LaboratuvarTuruId,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                DosyaSorumlusu = item.DosyaSorumlusuAdi,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                LaboratuvarPersoneli = item.LaboratuvarPersoneliAdi,
                BankaDekontuUid = item.BankaDekontuUid,
                BankaDekontu = item.BankaDekontu,
                FaturaBilgiFormuUid = item.FaturaBilgiFormuUid,
                FaturaBilgiFormu = item.FaturaBilgiFormu,
                StatuId = item.StatuId,
                TipId = item.TipId,
                IlId = item.IlId,
                IlceId = item.IlceId,
                Adres = item.Adres,
                Telefon = item.Telefon,
                Faks = item.Faks,
                DahiliNumara = item.DahiliNumara,
                Eposta = item.Eposta,
                WebAdresi = item.WebAdresi,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                PostaKodu = item.PostaKodu,
                PlanlananTasinmaTarihi = item.PlanlananTasinmaTarihi,
                BelgeAskiNedeniId = item.BelgeAskiNedeniId,
                BelgeIptalNedeniId = item.BelgeIptalNedeniId,
                KapsamAskiNedeniId = item.KapsamAskiNedeniId,
                MevcutHaliMi = item.MevcutHaliMi,
                IslemBaslangicTarihi = item.IslemBaslangicTarihi,
                IslemBitisTarihi = item.IslemBitisTarihi,
                Mevzuat = item.MevzuatAdi,
                Unvan = item.Unvan,
                SuresizMi = item.SuresizMi,
                TesisId = item.TesisId,
                DYSTaslakId = item.DYSTaslakId,
                DYSSonucId = item.DYSSonucId,
                DYSSonuc = item.DYSSonuc,
                DYSBelgeNo = item.DYSBelgeNo,
                DYSBarkodNo = item.DYSBarkodNo,
                YeterlikBelgesiEkiUid = item.YeterlikBelgesiEkiUid,
                YeterlikBelgesiUid = item.YeterlikBelgesiUid
            };

            return result;
        }

        /// <summary>
        /// Compared with Map(Basvuru), this leaves out Ad, DenetimNumarasiUid,
        /// LaboratuvarPersoneliUid, PlanlananTasinmaTarihi, DYSSonucId, DYSSonuc, DYSBelgeNo,
        /// DYSBarkodNo and both Yeterlik uids, so those keep the Dto's defaults. Both parameter
        /// lists are optional and are attached by reference after the copy.
        /// </summary>
        public static BasvuruDto MapList(Basvuru item, List<BasvuruBelgeParametresiDto> belgeParametreleri = null, List<BasvuruCikarilacakBelgeParametresiDto> cikarilacakBelgeParametreleri = null)
        {
            var result = new BasvuruDto
            {
                Id = item.Id,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                AkreditasyonBelgeLinki = item.AkreditasyonBelgeLinki,
                AkreditasyonBelgeStatusuId = item.AkreditasyonBelgeStatusuId,
                AkreditasyonNumarasi = item.AkreditasyonNumarasi,
                BasvuruTarihi = item.BasvuruTarihi,
                BelgeNumarasi = item.BelgeNumarasi,
                BasvuruNumarasi = item.BasvuruNumarasi,
                DenetimNumarasi = item.DenetimNumarasi,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.LaboratuvarAdi,
                LaboratuvarTuruId = item.LaboratuvarTuruId,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                DosyaSorumlusu = item.DosyaSorumlusuAdi,
                StatuId = item.StatuId,
                TipId = item.TipId,
                IlId = item.IlId,
                IlceId = item.IlceId,
                Adres = item.Adres,
                Telefon = item.Telefon,
                Faks = item.Faks,
                DahiliNumara = item.DahiliNumara,
                Eposta = item.Eposta,
                WebAdresi = item.WebAdresi,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                PostaKodu = item.PostaKodu,
                LaboratuvarPersoneli = item.LaboratuvarPersoneliAdi,
                BelgeAskiNedeniId = item.BelgeAskiNedeniId,
                BelgeIptalNedeniId = item.BelgeIptalNedeniId,
                KapsamAskiNedeniId = item.KapsamAskiNedeniId,
                MevcutHaliMi = item.MevcutHaliMi,
                IslemBaslangicTarihi = item.IslemBaslangicTarihi,
                IslemBitisTarihi = item.IslemBitisTarihi,
                Mevzuat = item.MevzuatAdi,
                Unvan = item.Unvan,
                SuresizMi = item.SuresizMi,
                BankaDekontu = item.BankaDekontu,
                BankaDekontuUid = item.BankaDekontuUid,
                FaturaBilgiFormu = item.FaturaBilgiFormu,
                FaturaBilgiFormuUid = item.FaturaBilgiFormuUid,
                TesisId = item.TesisId,
                DYSTaslakId = item.DYSTaslakId
            };

            // The list of documents to add is attached only when it has at least one entry. An
            // empty list leaves EklenicekBelgeParametreleri untouched rather than setting it to an
            // empty list.
            if (belgeParametreleri != null && belgeParametreleri.Count > 0)
            {
                result.EklenicekBelgeParametreleri = belgeParametreleri;
            }

            // The removal list, by contrast, is attached whenever it is non-null, so an empty list
            // reaches the Dto as an empty list.
            if (cikarilacakBelgeParametreleri != null)
            {
                result.CikarilacakBelgeParametreleri = cikarilacakBelgeParametreleri;
            }

            return result;
        }

        /// <summary>
        /// Reverse copy of a narrow field set: identity and audit fields, BelgeNumarasi, the
        /// uid/name pairs for laboratory, staff and responsible person, status and type ids,
        /// payment and invoice attachments, TesisId, and the DYS and Yeterlik fields. Address,
        /// contact, accreditation, reason ids, numeric ids such as LaboratuvarId, and display names
        /// such as Statu are not carried back. The result is therefore not a round trip of
        /// Map(Basvuru).
        /// </summary>
        public static Basvuru Map(BasvuruDto item)
        {
            var basvuru = new Basvuru
            {
                Id = item.Id,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                BelgeNumarasi = item.BelgeNumarasi,
                LaboratuvarUid = item.LaboratuvarUid,
                LaboratuvarAdi = item.Laboratuvar,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                LaboratuvarPersoneliAdi = item.LaboratuvarPersoneli,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                DosyaSorumlusuAdi = item.DosyaSorumlusu,
                StatuId = item.StatuId,
                TipId = item.TipId,
                Unvan = item.Unvan,
                BasvuruTarihi = item.BasvuruTarihi,
                BankaDekontu = item.BankaDekontu,
                BankaDekontuUid = item.BankaDekontuUid,
                FaturaBilgiFormu = item.FaturaBilgiFormu,
                FaturaBilgiFormuUid = item.FaturaBilgiFormuUid,
                TesisId = item.TesisId,
                DYSTaslakId = item.DYSTaslakId,
                DYSSonucId = item.DYSSonucId,
                DYSSonuc = item.DYSSonuc,
                DYSBelgeNo = item.DYSBelgeNo,
                DYSBarkodNo = item.DYSBarkodNo,
                YeterlikBelgesiEkiUid = item.YeterlikBelgesiEkiUid,
                YeterlikBelgesiUid = item.YeterlikBelgesiUid
            };

            return basvuru;
        }

        /// <summary>
        /// Applies only the shared fields from MapBasvuruRequestBase, with no type or status
        /// change.
        /// </summary>
        public static Basvuru MapRequest(BasvuruRequest request, Basvuru entity = null)
        {
            // The Uid given to a new entity here is written again by the base helper, which copies
            // request.Uid unconditionally. An existing entity therefore also takes the request's
            // Uid.
            if (entity == null)
            {
                entity = new Basvuru
                {
                    Uid = request.Uid
                };
            }

            MapBasvuruRequestBase(entity, request);

            return entity;
        }

        /// <summary>
        /// Copies identity, people, status and type ids, KapsamAskiNedeniId, the processing dates,
        /// and the DYS and Yeterlik fields. Address, contact and accreditation fields are not
        /// copied. Unlike MapList, it takes no list of documents to add, and the removal list is
        /// attached whenever it is non-null, even when empty.
        /// </summary>
        public static BasvuruDto MapListCikarilacak(Basvuru item, List<BasvuruCikarilacakBelgeParametresiDto> cikarilacakBelgeParametreleri)
        {
            var result = new BasvuruDto
            {
                Id = item.Id,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                BasvuruTarihi = item.BasvuruTarihi,
                BelgeNumarasi = item.BelgeNumarasi,
                BasvuruNumarasi = item.BasvuruNumarasi,
                LaboratuvarUid = item.LaboratuvarUid,
                Laboratuvar = item.LaboratuvarAdi,
                DenetimNumarasiUid = item.DenetimNumarasiUid,
                DenetimNumarasi = item.DenetimNumarasi,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                DosyaSorumlusu = item.DosyaSorumlusuAdi,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                LaboratuvarPersoneli = item.LaboratuvarPersoneliAdi,
                StatuId = item.StatuId,
                TipId = item.TipId,
                KapsamAskiNedeniId = item.KapsamAskiNedeniId,
                IslemBaslangicTarihi = item.IslemBaslangicTarihi,
                IslemBitisTarihi = item.IslemBitisTarihi,
                DYSTaslakId = item.DYSTaslakId,
                DYSSonucId = item.DYSSonucId,
                DYSSonuc = item.DYSSonuc,
                DYSBelgeNo = item.DYSBelgeNo,
                DYSBarkodNo = item.DYSBarkodNo,
                YeterlikBelgesiEkiUid = item.YeterlikBelgesiEkiUid,
                YeterlikBelgesiUid = item.YeterlikBelgesiUid
            };

            if (cikarilacakBelgeParametreleri != null)
            {
                result.CikarilacakBelgeParametreleri = cikarilacakBelgeParametreleri;
            }

            return result;
        }

        /// <summary>
        /// After the shared base fields, the type is forced to Yeterlik. The status then depends on
        /// TesisId: 0 or 1 takes the responsible-user branch, and any other value sets Taslak. The
        /// laboratory type, accreditation data and a new LaboratuvarUid are applied last, on both
        /// branches.
        /// </summary>
        public static Basvuru MapRequest(BasvuruYeterlikGenelBilgilerRequest item, Basvuru entity = null, Dosya dosyaticaret = null, Dosya dosyaIsyeri = null, Kullanici dosyaSorumlusu = null)
        {
            if (entity == null)
            {
                entity = new Basvuru();
            }

            MapBasvuruRequestBase(entity, item);

            entity.TipId = BasvuruTipi.Yeterlik.Value;
            entity.Tip = BasvuruTipi.Yeterlik.DisplayName;

            // 0 and 1 are exactly the values MapBasvuruRequestBase refuses to copy, so on this
            // branch entity.TesisId keeps its previous value. For example, TesisId 1 with a user
            // on an entity in BasvuruSorumlusuAtamasiBekliyor moves it to BasvuruIncelemeSureci.
            // TesisId 1 without a user leaves the status unchanged.
            if (item.TesisId == 1 || item.TesisId == 0)
            {
                if (dosyaSorumlusu != null)
                {
                    entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                    entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                    // The name is built as Ad, a space, then Soyad. The other request mappers
                    // store only Ad in DosyaSorumlusuAdi.
                    entity.DosyaSorumlusuAdi = $"{dosyaSorumlusu.Ad} {dosyaSorumlusu.Soyad}";

                    // Only the waiting-for-assignment status advances. Any other current status is
                    // kept, so reassigning a responsible user later does not move the application
                    // back or forward.
                    if (entity.StatuId == BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.Value)
                    {
                        entity.StatuId = BasvuruStatusu.BasvuruIncelemeSureci.Value;
                        entity.Statu = BasvuruStatusu.BasvuruIncelemeSureci.DisplayName;
                    }
                }
            }
            else
            {
                // Any TesisId outside 0 and 1 sets Taslak even if the entity had progressed
                // further. By this point that TesisId has already been stored by the base helper.
                entity.StatuId = BasvuruStatusu.Taslak.Value;
                entity.Statu = BasvuruStatusu.Taslak.DisplayName;
            }

            entity.LaboratuvarTuruId = item.LaboratuvarTuruId;
            // The display names are looked up by id through Enumeration.FromValue. Unlike the
            // suspension mappers, there is no guard for a zero id first, so FromValue's handling
            // of an unknown value applies here.
            entity.LaboratuvarTuru = Enumeration.FromValue<LaboratuvarTuru>(item.LaboratuvarTuruId).DisplayName;
            entity.AkreditasyonBelgeStatusuId = item.AkreditasyonBelgeStatusuId;
            entity.AkreditasyonBelgeStatusu = Enumeration.FromValue<AkreditasyonBelgeStatusu>(item.AkreditasyonBelgeStatusuId).DisplayName;
            entity.AkreditasyonNumarasi = item.AkreditasyonNumarasi;
            entity.AkreditasyonBelgeLinki = item.AkreditasyonBelgeLinki;
            entity.BelgeNumarasi = item.BelgeNumarasi;
            // A new GUID is generated on every call rather than taken from the request. Mapping
            // onto an existing entity therefore replaces its LaboratuvarUid too.
            entity.LaboratuvarUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            entity.LaboratuvarAdi = item.LaboratuvarAdi;
            entity.Aciklama = item.Aciklama;

            return entity;
        }

        /// <summary>
        /// Does not call MapBasvuruRequestBase, so Olusturan, BasvuruTarihi, TesisId, DYSTaslakId,
        /// type and status stay as they were. Only Uid, Guncelleyen, Aciklama and the contact and
        /// coordinate fields are overwritten; IlId and IlceId are not touched. When entity is null,
        /// the new Basvuru holds only these fields.
        /// </summary>
        public static Basvuru MapRequest(BasvuruYeterlikAdresBilgisiRequest item, Basvuru entity = null)
        {
            if (entity == null)
            {
                entity = new Basvuru();
            }

            entity.Guncelleyen = item.Guncelleyen;
            entity.Uid = item.Uid;
            entity.Adres = item.Adres;
            entity.Aciklama = item.Aciklama;
            entity.Telefon = item.Telefon;
            entity.Faks = item.Faks;
            entity.DahiliNumara = item.DahiliNumara;
            entity.Eposta = item.Eposta;
            entity.WebAdresi = item.WebAdresi;
            entity.Enlem = item.Enlem;
            entity.Boylam = item.Boylam;
            entity.PostaKodu = item.PostaKodu;
            return entity;
        }

        /// <summary>
        /// After the base fields, the type is fixed to BelgeYenileme and the status is whatever the
        /// request carries. Statu is derived from StatuId through the BasvuruStatusu enumeration,
        /// which keeps the id and name columns in step.
        /// </summary>
        public static Basvuru MapForBelgeYenilemeRequest(BasvuruBelgeYenilemeRequest item, Basvuru entity = null, Kullanici dosyaSorumlusu = null, Laboratuvar laboratuvar = null, LaboratuvarPersoneli laboratuvarPersoneli = null)
        {
            if (entity == null)
            {
                entity = new Basvuru();
            }

            MapBasvuruRequestBase(entity, item);

            entity.TipId = BasvuruTipi.BelgeYenileme.Value;
            entity.Tip = BasvuruTipi.BelgeYenileme.DisplayName;
            entity.StatuId = item.StatuId;
            entity.Statu = Enumeration.FromValue<BasvuruStatusu>(item.StatuId).DisplayName;
            entity.BelgeNumarasi = item.BelgeNumarasi;
            entity.BasvuruNumarasi = item.BasvuruNumarasi;
            entity.Ad = item.Ad;
            entity.Aciklama = item.Aciklama;
            // This overwrites the today stamp written by MapBasvuruRequestBase, so a renewal keeps
            // the caller's date. This works only because the base helper runs before this line.
            entity.BasvuruTarihi = item.BasvuruTarihi;
            entity.MevcutHaliMi = item.MevcutHaliMi;

            // Each optional related object overwrites its Id, Uid and name triple only when
            // supplied. A null argument keeps the entity's current values, so one update can
            // change the laboratory without touching the responsible user.
            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusuAdi = dosyaSorumlusu.Ad;
            }

            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.LaboratuvarAdi = laboratuvar.Ad;
            }

            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneliAdi = laboratuvarPersoneli.Ad;
            }

            return entity;
        }

        /// <summary>
        /// Same pattern as the renewal mapper, with type KapsamGenisletmeDaraltma. The request's
        /// BasvuruTarihi again replaces the base helper's today stamp.
        /// </summary>
        public static Basvuru MapRequest(BasvuruKapsamDuzenlemeRequest item, Basvuru entity = null, Laboratuvar laboratuvar = null, Kullanici dosyaSorumlusu = null, LaboratuvarPersoneli laboratuvarPersoneli = null, Denetim denetimNumarasi = null)
        {
            if (entity == null)
            {
                entity = new Basvuru();
            }

            MapBasvuruRequestBase(entity, item);

            entity.TipId = BasvuruTipi.KapsamGenisletmeDaraltma.Value;
            entity.Tip = BasvuruTipi.KapsamGenisletmeDaraltma.DisplayName;
            entity.StatuId = item.StatuId;
            entity.Statu = Enumeration.FromValue<BasvuruStatusu>(item.StatuId).DisplayName;
            entity.BasvuruTarihi = item.BasvuruTarihi;
            entity.MevcutHaliMi = item.MevcutHaliMi;
            entity.BasvuruNumarasi = item.BasvuruNumarasi;
            entity.BelgeNumarasi = item.BelgeNumarasi;
            entity.Aciklama = item.Aciklama;

            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.LaboratuvarAdi = laboratuvar.Ad;
                // A supplied laboratory also overwrites Adres with the laboratory's own address.
                entity.Adres = laboratuvar.Adres;
            }

            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusuAdi = dosyaSorumlusu.Ad;
            }

            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneliAdi = laboratuvarPersoneli.Ad;
            }

            // The inspection record contributes its DenetimNumarasi and Uid; no numeric id column
            // is set from it.
            if (denetimNumarasi != null)
            {
                entity.DenetimNumarasi = denetimNumarasi.DenetimNumarasi;
                entity.DenetimNumarasiUid = denetimNumarasi.Uid;
            }

            return entity;
        }

        /// <summary>
        /// After the base fields, this copies the new location (IlId, IlceId, Adres, contacts,
        /// coordinates, PostaKodu), the planned move date and Aktif from the request. BasvuruTarihi
        /// stays at today from the base helper. Three file arguments fill their own Id, Uid and
        /// name columns when supplied: dosyaIsyeri fills IsyeriAcmaVeCalismaRuhsati, dosyaTicaret
        /// fills TicaretSicilGazetesi and dosyaAkreditasyon fills AkreditasyonBelgesi.
        /// </summary>
        public static Basvuru MapForAdresDegisikligiRequest(BasvuruAdresDegisikligiRequest item, Basvuru entity = null, Kullanici dosyaSorumlusu = null, Laboratuvar laboratuvar = null, LaboratuvarPersoneli laboratuvarPersoneli = null, Dosya dosyaTicaret = null, Dosya dosyaIsyeri = null, Dosya dosyaAkreditasyon = null, Dosya dosyaCihazKalibrasyon = null, Dosya dosyaLabFotograflari = null)
        {
            if (entity == null)
            {
                entity = new Basvuru();
            }

            MapBasvuruRequestBase(entity, item);

            entity.TipId = BasvuruTipi.AdresDegisikligi.Value;
            entity.Tip = BasvuruTipi.AdresDegisikligi.DisplayName;
            entity.StatuId = item.StatuId;
            entity.Statu = Enumeration.FromValue<BasvuruStatusu>(item.StatuId).DisplayName;
            entity.BelgeNumarasi = item.BelgeNumarasi;
            entity.BasvuruNumarasi = item.BasvuruNumarasi;
            entity.IlId = item.IlId;
            entity.IlceId = item.IlceId;
            entity.Adres = item.Adres;
            entity.Telefon = item.Telefon;
            entity.Faks = item.Faks;
            entity.Eposta = item.Eposta;
            entity.WebAdresi = item.WebAdresi;
            entity.Enlem = item.Enlem;
            entity.Boylam = item.Boylam;
            entity.PostaKodu = item.PostaKodu;
            // Aktif comes from the request only in this mapper; the other request mappers leave
            // the active flag alone.
            entity.Aktif = item.Aktif;
            entity.PlanlananTasinmaTarihi = item.PlanlananTasinmaTarihi;
            entity.Aciklama = item.Aciklama;

            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusuAdi = dosyaSorumlusu.Ad;
            }

            // Unlike the scope and title mappers, the laboratory's Adres is not copied here. If it
            // were, the laboratory's current address would overwrite the new one already taken
            // from the request.
            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.LaboratuvarAdi = laboratuvar.Ad;
            }

            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneliAdi = laboratuvarPersoneli.Ad;
            }

            if (dosyaIsyeri != null)
            {
                entity.IsyeriAcmaVeCalismaRuhsatiId = dosyaIsyeri.Id;
                entity.IsyeriAcmaVeCalismaRuhsatiUid = dosyaIsyeri.Uid;
                entity.IsyeriAcmaVeCalismaRuhsati = dosyaIsyeri.Ad;
            }

            if (dosyaTicaret != null)
            {
                entity.TicaretSicilGazetesiId = dosyaTicaret.Id;
                entity.TicaretSicilGazetesiUid = dosyaTicaret.Uid;
                entity.TicaretSicilGazetesi = dosyaTicaret.Ad;
            }

            if (dosyaAkreditasyon != null)
            {
                entity.AkreditasyonBelgesiId = dosyaAkreditasyon.Id;
                entity.AkreditasyonBelgesiUid = dosyaAkreditasyon.Uid;
                entity.AkreditasyonBelgesi = dosyaAkreditasyon.Ad;
            }

            return entity;
        }

        /// <summary>
        /// After the base fields, this sets type UnvanDegisikligi, the request's status and the new
        /// Unvan. BasvuruTarihi stays at today from MapBasvuruRequestBase.
        /// </summary>
        public static Basvuru MapForUnvanDegisikligiRequest(BasvuruUnvanDegisikligiRequest item, Basvuru entity = null, Kullanici dosyaSorumlusu = null, Laboratuvar laboratuvar = null, LaboratuvarPersoneli laboratuvarPersoneli = null)
        {
            if (entity == null)
            {
                entity = new Basvuru();
            }

            MapBasvuruRequestBase(entity, item);

            entity.TipId = BasvuruTipi.UnvanDegisikligi.Value;
            entity.Tip = BasvuruTipi.UnvanDegisikligi.DisplayName;
            entity.StatuId = item.StatuId;
            entity.Statu = Enumeration.FromValue<BasvuruStatusu>(item.StatuId).DisplayName;
            entity.Unvan = item.Unvan;
            entity.BelgeNumarasi = item.BelgeNumarasi;
            entity.BasvuruNumarasi = item.BasvuruNumarasi;
            entity.Aciklama = item.Aciklama;

            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusuAdi = dosyaSorumlusu.Ad;
            }

            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.LaboratuvarAdi = laboratuvar.Ad;
                // As in the scope mapper, a supplied laboratory overwrites Adres with its own
                // address.
                entity.Adres = laboratuvar.Adres;
            }

            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneliAdi = laboratuvarPersoneli.Ad;
            }

            return entity;
        }

        /// <summary>
        /// After the base fields, this sets type BelgeIptal, the request's status, the cancellation
        /// reason and the document and application numbers. BasvuruTarihi stays at today.
        /// </summary>
        public static Basvuru MapForBelgeIptalRequest(BasvuruBelgeIptalRequest item, Basvuru entity = null, Kullanici dosyaSorumlusu = null, Laboratuvar laboratuvar = null, LaboratuvarPersoneli laboratuvarPersoneli = null, Denetim denetimNumarasi = null)
        {
            if (entity == null)
            {
                entity = new Basvuru();
            }

            MapBasvuruRequestBase(entity, item);

            entity.TipId = BasvuruTipi.BelgeIptal.Value;
            entity.Tip = BasvuruTipi.BelgeIptal.DisplayName;
            entity.StatuId = item.StatuId;
            entity.Statu = Enumeration.FromValue<BasvuruStatusu>(item.StatuId).DisplayName;
            entity.BelgeIptalNedeniId = item.BelgeIptalNedeniId;
            // The reason name is always looked up through FromValue. Unlike BelgeAskiNedeni and
            // KapsamAskiNedeni, there is no guard for a zero id here.
            entity.BelgeIptalNedeni = Enumeration.FromValue<BelgeIptalNedeni>(item.BelgeIptalNedeniId).DisplayName;
            entity.BelgeNumarasi = item.BelgeNumarasi;
            entity.BasvuruNumarasi = item.BasvuruNumarasi;
            entity.Aciklama = item.Aciklama;

            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusuAdi = dosyaSorumlusu.Ad;
            }

            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.LaboratuvarAdi = laboratuvar.Ad;
            }

            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneliAdi = laboratuvarPersoneli.Ad;
            }

            if (denetimNumarasi != null)
            {
                entity.DenetimNumarasi = denetimNumarasi.DenetimNumarasi;
                entity.DenetimNumarasiUid = denetimNumarasi.Uid;
            }

            return entity;
        }

        /// <summary>
        /// After the base fields, this sets type BelgeAski, the request's status, the suspension
        /// reason, the processing period and SuresizMi.
        /// </summary>
        public static Basvuru MapForBelgeAskiRequest(BasvuruBelgeAskiRequest item, Basvuru entity = null, Kullanici dosyaSorumlusu = null, Laboratuvar laboratuvar = null, LaboratuvarPersoneli laboratuvarPersoneli = null, Denetim denetimNumarasi = null)
        {
            if (entity == null)
            {
                entity = new Basvuru();
            }

            MapBasvuruRequestBase(entity, item);

            entity.TipId = BasvuruTipi.BelgeAski.Value;
            entity.Tip = BasvuruTipi.BelgeAski.DisplayName;
            entity.StatuId = item.StatuId;
            entity.Statu = Enumeration.FromValue<BasvuruStatusu>(item.StatuId).DisplayName;
            entity.BelgeAskiNedeniId = item.BelgeAskiNedeniId;
            // A reason id of zero or below gives an empty name instead of an enumeration lookup.
            // For example, 0 gives string.Empty, while a positive id gives the matching
            // BelgeAskiNedeni display name.
            entity.BelgeAskiNedeni = item.BelgeAskiNedeniId > 0 ? Enumeration.FromValue<BelgeAskiNedeni>(item.BelgeAskiNedeniId).DisplayName : string.Empty;
            entity.BelgeNumarasi = item.BelgeNumarasi;
            entity.BasvuruNumarasi = item.BasvuruNumarasi;
            // This writes the same local date the base helper already set, so suspension records
            // always carry the mapping day as BasvuruTarihi.
            entity.BasvuruTarihi = System.DateTime.Today;
            // The start and end dates and the open-ended flag are copied from the request as
            // given.
            entity.IslemBaslangicTarihi = item.IslemBaslangicTarihi;
            entity.IslemBitisTarihi = item.IslemBitisTarihi;
            entity.SuresizMi = item.SuresizMi;
            entity.Aciklama = item.Aciklama;

            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusuAdi = dosyaSorumlusu.Ad;
            }

            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.LaboratuvarAdi = laboratuvar.Ad;
            }

            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneliAdi = laboratuvarPersoneli.Ad;
            }

            if (denetimNumarasi != null)
            {
                entity.DenetimNumarasi = denetimNumarasi.DenetimNumarasi;
                entity.DenetimNumarasiUid = denetimNumarasi.Uid;
            }

            return entity;
        }

        /// <summary>
        /// Builds a new application from a laboratory record. The Uid comes from a new GUID, the
        /// laboratory's Id and Uid become references, and its type, responsible person,
        /// accreditation data, province and district (ids and names), address, contacts and
        /// coordinates are copied. TipId, StatuId and BasvuruTarihi are not set, so they stay at
        /// the entity's defaults until a later mapping fills them.
        /// </summary>
        public static Basvuru Map(Laboratuvar item)
        {
            var result = new Basvuru
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                LaboratuvarAdi = item.Ad,
                LaboratuvarTuru = item.LaboratuvarTuru,
                LaboratuvarTuruId = item.LaboratuvarTuruId,
                DosyaSorumlusuAdi = item.DosyaSorumlusu,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                LaboratuvarUid = item.Uid,
                LaboratuvarId = item.Id,
                AkreditasyonBelgeStatusu = item.AkreditasyonBelgeStatusu,
                AkreditasyonBelgeStatusuId = item.AkreditasyonBelgeStatusuId,
                AkreditasyonBelgeLinki = item.AkreditasyonBelgeLinki,
                AkreditasyonNumarasi = item.AkreditasyonNumarasi,
                IlId = item.IlId,
                Il = item.Il,
                IlceId = item.IlceId,
                Ilce = item.Ilce,
                Adres = item.Adres,
                PostaKodu = item.PostaKodu,
                Telefon = item.Telefon,
                Faks = item.Faks,
                Eposta = item.Eposta,
                WebAdresi = item.WebAdresi,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                BasvuruNumarasi = item.BasvuruNumarasi,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                TesisId = item.TesisId,
            };
            return result;
        }

        /// <summary>
        /// Same shape as the BelgeAski mapper, with type KapsamAski and a KapsamAskiNedeni reason.
        /// BasvuruTarihi is not reassigned here and keeps the base helper's today stamp.
        /// </summary>
        public static Basvuru MapForKapsamAskiRequest(BasvuruKapsamAskiRequest item, Basvuru entity = null, Kullanici dosyaSorumlusu = null, Laboratuvar laboratuvar = null, LaboratuvarPersoneli laboratuvarPersoneli = null, Denetim denetimNumarasi = null)
        {
            if (entity == null)
            {
                entity = new Basvuru();
            }

            MapBasvuruRequestBase(entity, item);

            entity.TipId = BasvuruTipi.KapsamAski.Value;
            entity.Tip = BasvuruTipi.KapsamAski.DisplayName;
            entity.StatuId = item.StatuId;
            entity.Statu = Enumeration.FromValue<BasvuruStatusu>(item.StatuId).DisplayName;
            entity.KapsamAskiNedeniId = item.KapsamAskiNedeniId;
            // A reason id of zero or below gives string.Empty. Only a positive id is passed to
            // FromValue.
            entity.KapsamAskiNedeni = item.KapsamAskiNedeniId > 0 ? Enumeration.FromValue<KapsamAskiNedeni>(item.KapsamAskiNedeniId).DisplayName : string.Empty;
            entity.BelgeNumarasi = item.BelgeNumarasi;
            entity.BasvuruNumarasi = item.BasvuruNumarasi;
            entity.IslemBaslangicTarihi = item.IslemBaslangicTarihi;
            entity.IslemBitisTarihi = item.IslemBitisTarihi;
            entity.SuresizMi = item.SuresizMi;
            entity.Aciklama = item.Aciklama;

            if (dosyaSorumlusu != null)
            {
                entity.DosyaSorumlusuId = dosyaSorumlusu.Id;
                entity.DosyaSorumlusuUid = dosyaSorumlusu.Uid;
                entity.DosyaSorumlusuAdi = dosyaSorumlusu.Ad;
            }

            if (laboratuvar != null)
            {
                entity.LaboratuvarId = laboratuvar.Id;
                entity.LaboratuvarUid = laboratuvar.Uid;
                entity.LaboratuvarAdi = laboratuvar.Ad;
            }

            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneliAdi = laboratuvarPersoneli.Ad;
            }

            if (denetimNumarasi != null)
            {
                entity.DenetimNumarasi = denetimNumarasi.DenetimNumarasi;
                entity.DenetimNumarasiUid = denetimNumarasi.Uid;
            }

            return entity;
        }

        /// <summary>
        /// Shared first step of every request mapper that calls it. Each request type passed in
        /// must convert to BasvuruRequest, which is how one helper serves all of them. Olusturan is
        /// set from Guncelleyen on every call, including updates of an existing entity. TesisId is
        /// copied only when it is not 0 or 1: for example, 7 is stored, while 0 or 1 leave the
        /// current TesisId in place. Callers that need a different BasvuruTarihi overwrite it after
        /// this call.
        /// </summary>
        private static void MapBasvuruRequestBase(Basvuru entity, BasvuruRequest item)
        {
            entity.Uid = item.Uid;
            entity.Guncelleyen = item.Guncelleyen;
            entity.Olusturan = item.Guncelleyen;
            entity.Aciklama = item.Aciklama;

            if (item.TesisId != 0 && item.TesisId != 1)
            {
                entity.TesisId = item.TesisId;
            }

            entity.DYSTaslakId = item.DYSTaslakId;

            // DateTime.Today is the local date at midnight. This resets the date on every update,
            // not only when the entity is created.
            entity.BasvuruTarihi = System.DateTime.Today;
        }

        /// <summary>
        /// Builds the export view from the name columns (Statu, Tip, Il, Ilce, LaboratuvarTuru,
        /// AkreditasyonBelgeStatusu) rather than from ids. An entity whose name columns were never
        /// filled, as after Map(BasvuruDto), which sets only ids, exports those columns with
        /// whatever the entity holds.
        /// </summary>
        public static BasvuruExportDto ExportMap(Basvuru item)
        {
            var result = new BasvuruExportDto
            {
                Aciklama= item.Aciklama,
                AkreditasyonBelgeLinki= item.AkreditasyonBelgeLinki,
                AkreditasyonBelgeStatusu= item.AkreditasyonBelgeStatusu,
                AkreditasyonNumarasi= item.AkreditasyonNumarasi,
                BasvuruTarihi= item.BasvuruTarihi,
                BelgeNumarasi= item.BelgeNumarasi,
                BasvuruNumarasi= item.BasvuruNumarasi,
                Laboratuvar= item.LaboratuvarAdi,
                LaboratuvarTuru= item.LaboratuvarTuru,
                DosyaSorumlusu= item.DosyaSorumlusuAdi,
                Statu= item.Statu,
                Tip= item.Tip,
                Il= item.Il,
                Ilce= item.Ilce,
                Telefon = item.Telefon,
                Faks= item.Faks,
                DahiliNumara = item.DahiliNumara,
                Eposta= item.Eposta,
                WebAdresi= item.WebAdresi,
                Enlem= item.Enlem,
                Boylam= item.Boylam,
                PostaKodu= item.PostaKodu,
            };

            return result;
        }

    }
}
