/*
 * Turns an application record into draft certificate bytes, and routes a draft-send request by
 * application type. Both public methods first check that the id is a uid and load the application;
 * a failed check or a missing record gives null or false. The preview method writes the caller's
 * number, dates and renewal number onto the loaded entity. It then builds a file with EkBelgeBas
 * or EkBelgeBasLaboratuvarBelgeParametresi, or reuses the stored certificate file, and reads it
 * from App_Data/Files through the current HTTP context. The send method only chooses which
 * type-specific TaslakGonder method runs.
 */
using System;
using System.IO;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Exceptions;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using NLog;
using Laboratuvar = Syvaza.Data.Entity.Laboratuvar;

namespace Syvaza.Business.Integration.DYS
{
    public partial class DYSIntegrationService : IDYSIntegrationService
    {
        /// <summary>
        /// Returns null when the id fails IsNotUid, the application is missing, a required list is
        /// empty, or TipId matches none of the five handled types. guncelleyen and kullaniciAdi are
        /// accepted but not read in this method.
        /// </summary>
        public byte[] TaslakBelgeOnizleStrategy(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo)
        {
            if (id.IsNotUid())
                return null;
            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);
            if (basvuru == null)
                return null;

            // Yeterlik needs files, non-deleted document parameters, personnel and devices to all
            // be present. Any empty list returns null before the entity is touched. Only the
            // parameter list is passed on to EkBelgeBas.
            if (basvuru.TipId == BasvuruTipi.Yeterlik.Value)
            {
                var dosyalar = _basvuruLaboratuvarDosyasiRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                if (!dosyalar.Any())
                    return null;

                var belgeParametreleri = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();
                if (!belgeParametreleri.Any())
                    return null;

                var personeller = _basvuruLaboratuvarPersoneliRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                if (!personeller.Any())
                    return null;

                var cihazlar = _basvuruLaboratuvarCihaziRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                if (!cihazlar.Any())
                    return null;

                // The caller's values are set on the entity so the object handed to EkBelgeBas
                // carries them in place of the stored number, dates and renewal number.
                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;
                var yeniEkdosyaPath = EkBelgeBas(basvuru, belgeParametreleri);

                // MapPath turns the app-relative folder into a physical directory, and the
                // returned relative path is joined after a backslash. HttpContext.Current must be
                // non-null, so this only works inside a web request. ReadAllBytes throws if the
                // generated file is not there.
                var dosyaContent = File.ReadAllBytes($@"{System.Web.HttpContext.Current.Server.MapPath("/App_Data/Files/")}\{yeniEkdosyaPath}");
                return dosyaContent;
            }

            // For BelgeYenileme, an application with its own non-deleted parameters follows the
            // same checks and generation as Yeterlik. Without them, it falls back to the
            // laboratory's active parameters.
            if (basvuru.TipId == BasvuruTipi.BelgeYenileme.Value)
            {
                var belgeParametreleri = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();

                if (belgeParametreleri.Any())
                {
                    var dosyalar = _basvuruLaboratuvarDosyasiRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                    if (!dosyalar.Any())
                        return null;

                    var personeller = _basvuruLaboratuvarPersoneliRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                    if (!personeller.Any())
                        return null;

                    var cihazlar = _basvuruLaboratuvarCihaziRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                    if (!cihazlar.Any())
                        return null;

                    basvuru.BasvuruNumarasi = belgeNo;
                    basvuru.IslemBaslangicTarihi = baslangic;
                    basvuru.IslemBitisTarihi = bitis;
                    basvuru.DYSYenilemeNo = yenilemeNo;
                    var yeniEkdosyaPath = EkBelgeBas(basvuru, belgeParametreleri);
                    var dosyaContent = File.ReadAllBytes($@"{System.Web.HttpContext.Current.Server.MapPath("/App_Data/Files/")}\{yeniEkdosyaPath}");
                    return dosyaContent;
                }
                // Fallback path: the laboratory must exist, though here it is only checked for
                // existence. Its active parameters must be non-empty.
                var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);
                if (laboratuvar == null)
                    return null;

                var aktifLaboratuvarBelgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid && x.Aktif).ToList();
                if (!aktifLaboratuvarBelgeParametreleri.Any())
                    return null;

                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;
                var ekdosyaPath = EkBelgeBasLaboratuvarBelgeParametresi(basvuru, aktifLaboratuvarBelgeParametreleri);
                var fileContent = File.ReadAllBytes($@"{System.Web.HttpContext.Current.Server.MapPath("/App_Data/Files/")}\{ekdosyaPath}");
                return fileContent;
            }

            // An address change reuses the laboratory's active parameter set unchanged. The
            // laboratory must exist and have at least one active parameter even when the
            // stored-file shortcut below ends up being taken.
            if (basvuru.TipId == BasvuruTipi.AdresDegisikligi.Value)
            {
                var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);
                if (laboratuvar == null)
                    return null;

                var aktifLaboratuvarBelgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid && x.Aktif).ToList();
                if (!aktifLaboratuvarBelgeParametreleri.Any())
                    return null;

                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;

                // When a certificate file is already linked, it is looked up by uid through
                // GetDosya and returned as stored. The values just set on the entity do not affect
                // these bytes.
                if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiUid))
                {
                    var request = new DosyaRequest { Guncelleyen = 1, Uid = basvuru.YeterlikBelgesiUid };
                    var response = GetDosya(request);
                    var dosyaContent = File.ReadAllBytes($@"{System.Web.HttpContext.Current.Server.MapPath("/App_Data/Files/")}\{response.Item.DosyaYolu}");
                    return dosyaContent;
                }

                var ekdosyaPath = EkBelgeBasLaboratuvarBelgeParametresi(basvuru, aktifLaboratuvarBelgeParametreleri);
                var fileContent = File.ReadAllBytes($@"{System.Web.HttpContext.Current.Server.MapPath("/App_Data/Files/")}\{ekdosyaPath}");
                return fileContent;
            }

            // A scope change starts from the laboratory's active parameters, removes the ones the
            // application withdraws and appends the ones it adds. For example, active MKPMUids A,
            // B, C with withdrawal B and addition X give A, C, X.
            if (basvuru.TipId == BasvuruTipi.KapsamGenisletmeDaraltma.Value)
            {
                // Unlike the addition query below, this withdrawal query has no IsDeleted filter.
                var basvuruCikarilacakBelgeParametreleri = _basvuruCikarilacakBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id).ToList();

                var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);
                if (laboratuvar == null)
                    return null;

                var basvuruBelgeParametreleri = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();

                // Null is returned only when there are neither additions nor withdrawals; either
                // one alone is enough to continue.
                if (!basvuruBelgeParametreleri.Any() && !basvuruCikarilacakBelgeParametreleri.Any())
                    return null;

                var aktifLaboratuvarBelgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid && x.Aktif).ToList();
                if (!aktifLaboratuvarBelgeParametreleri.Any())
                    return null;

                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;

                if (basvuruCikarilacakBelgeParametreleri.Count > 0)
                {
                    foreach (var parametre in basvuruCikarilacakBelgeParametreleri)
                    {
                        // Each withdrawal removes at most the first active parameter with the same
                        // MKPMUid. A withdrawal that matches no active parameter is skipped.
                        var laboratuvarBelgeParametresi = aktifLaboratuvarBelgeParametreleri.FirstOrDefault(x => x.MKPMUid == parametre.MKPMUid);
                        if (laboratuvarBelgeParametresi == null)
                            continue;

                        aktifLaboratuvarBelgeParametreleri.Remove(laboratuvarBelgeParametresi);
                    }
                }

                if (basvuruBelgeParametreleri.Count > 0)
                {
                    // Additions are mapped against the loaded laboratory and appended after the
                    // removals. An added parameter therefore stays in the list even if its MKPMUid
                    // was withdrawn.
                    aktifLaboratuvarBelgeParametreleri.AddRange(
                        basvuruBelgeParametreleri.Select(
                            parametre => LaboratuvarBelgeParametresiMapper.Map(parametre, laboratuvar)));
                }

                // This check comes after the merge, so with a linked certificate the merged list
                // is built but not used.
                if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiUid))
                {
                    var request = new DosyaRequest { Guncelleyen = 1, Uid = basvuru.YeterlikBelgesiUid };
                    var response = GetDosya(request);
                    var dosyaContent = File.ReadAllBytes($@"{System.Web.HttpContext.Current.Server.MapPath("/App_Data/Files/")}\{response.Item.DosyaYolu}");
                    return dosyaContent;
                }

                var ekdosyaPath = EkBelgeBasLaboratuvarBelgeParametresi(basvuru, aktifLaboratuvarBelgeParametreleri);
                var fileContent = File.ReadAllBytes($@"{System.Web.HttpContext.Current.Server.MapPath("/App_Data/Files/")}\{ekdosyaPath}");
                return fileContent;
            }

            // A title change ignores the baslangic and bitis arguments. The certificate dates are
            // copied from the laboratory's BelgeBaslangicTarihi and BelgeBitisTarihi instead.
            if (basvuru.TipId == BasvuruTipi.UnvanDegisikligi.Value)
            {
                var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);
                if (laboratuvar == null)
                    return null;

                var aktifLaboratuvarBelgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid && x.Aktif).ToList();
                if (!aktifLaboratuvarBelgeParametreleri.Any())
                    return null;

                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = laboratuvar.BelgeBaslangicTarihi;
                basvuru.IslemBitisTarihi = laboratuvar.BelgeBitisTarihi;
                basvuru.DYSYenilemeNo = yenilemeNo;

                if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiUid))
                {
                    var request = new DosyaRequest { Guncelleyen = 1, Uid = basvuru.YeterlikBelgesiUid };
                    var response = GetDosya(request);
                    var dosyaContent = File.ReadAllBytes($@"{System.Web.HttpContext.Current.Server.MapPath("/App_Data/Files/")}\{response.Item.DosyaYolu}");
                    return dosyaContent;
                }

                var ekdosyaPath = EkBelgeBasLaboratuvarBelgeParametresi(basvuru, aktifLaboratuvarBelgeParametreleri);
                var fileContent = File.ReadAllBytes($@"{System.Web.HttpContext.Current.Server.MapPath("/App_Data/Files/")}\{ekdosyaPath}");
                return fileContent;
            }
            // Reached only when TipId is none of the five types handled above.
            return null;
        }

        /// <summary>
        /// Logs every argument before validation, so calls with an invalid id are also recorded.
        /// The actual send work is done by the type-specific method chosen below.
        /// </summary>
        public bool TaslakGonderStrategy(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo)
        {
            Logger.Log(LogLevel.Info, $"{id}-{guncelleyen}-{kullaniciAdi}-{belgeNo}-{baslangic}-{bitis}-{yenilemeNo}");

            if (id.IsNotUid())
                return false;
            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);
            if (basvuru == null)
                return false;

            // result starts true, so a valid application whose TipId matches none of the branches
            // returns true without calling any send method.
            var result = true;
            if (basvuru.TipId == BasvuruTipi.Yeterlik.Value)
            {
                result = TaslakGonder(id, guncelleyen, kullaniciAdi, belgeNo, baslangic, bitis, yenilemeNo);
            }
            else if (basvuru.TipId == BasvuruTipi.AdresDegisikligi.Value)
            {
                result = TaslakGonderAdresDegisikligi(id, guncelleyen, kullaniciAdi, belgeNo, baslangic, bitis, yenilemeNo);
            }
            else if (basvuru.TipId == BasvuruTipi.KapsamGenisletmeDaraltma.Value)
            {
                result = TaslakGonderKapsamGD(id, guncelleyen, kullaniciAdi, belgeNo, baslangic, bitis, yenilemeNo);
            }
            else if (basvuru.TipId == BasvuruTipi.UnvanDegisikligi.Value)
            {
                result = TaslakGonderUnvanDegisikligi(id, guncelleyen, kullaniciAdi, belgeNo, baslangic, bitis, yenilemeNo);
            }
            else if (basvuru.TipId == BasvuruTipi.BelgeYenileme.Value)
            {
                result = TaslakGonderBelgeYenileme(id, guncelleyen, kullaniciAdi, belgeNo, baslangic, bitis, yenilemeNo);
            }

            return result;
        }
    }
}
