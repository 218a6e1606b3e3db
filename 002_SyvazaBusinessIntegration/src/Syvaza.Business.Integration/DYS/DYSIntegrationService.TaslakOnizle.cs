/*
 * Builds preview bytes of a draft document for an application identified by a Uid string. Each
 * method loads the application and checks that the related record sets it needs are present,
 * returning null otherwise. It then writes the caller's document number, start and end dates and
 * renewal number onto the loaded entity and passes it to a generator (BelgeBas,
 * BelgeBasLaboratuvarBelgeParametresi or EkBelgeBas). The generator returns a path relative to the
 * App_Data/Files folder, and the method reads that file's bytes through the current HttpContext,
 * so it only works inside a web request.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Web;


namespace Syvaza.Business.Integration.DYS
{
    public partial class DYSIntegrationService : IDYSIntegrationService
    {
        #region Curent Method Testing
        
        /// <summary>
        /// Picks the generation route from the application's TipId: Yeterlik, BelgeYenileme,
        /// UnvanDegisikligi or KapsamGenisletmeDaraltma. Any other type matches no branch and
        /// returns null, because belgePath keeps its initial null value.
        /// </summary>
        public  byte[] TaslakBelgeEkiOnizleStrategy(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo)
        {
            // A malformed id is rejected here, before any repository query runs.
            if (id.IsNotUid()) return null;
            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);
            byte[] belgePath=null;
            if (basvuru == null) return null;
            // For this type all four per-application sets (lab files, non-deleted document
            // parameters, staff and devices) must be non-empty, or the method returns null.
            if(basvuru.TipId== BasvuruTipi.Yeterlik.Value)
            {
                var laboratuvarDosya = _basvuruLaboratuvarDosyasiRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                if (!laboratuvarDosya.Any()) return null;
                var belgeDosyaSoruList = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();
                if (!belgeDosyaSoruList.Any()) return null;
                var basvuruPersoneli = _basvuruLaboratuvarPersoneliRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                if (!basvuruPersoneli.Any()) return null;
                var basvuruCihaz = _basvuruLaboratuvarCihaziRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                if (!basvuruCihaz.Any()) return null;


                // These values are written only after every check has passed, so an early null
                // return leaves the entity unchanged.
                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;

                var path = BelgeBas(basvuru, belgeDosyaSoruList);
                // The generator's relative path is joined to the mapped folder with a backslash;
                // ReadAllBytes throws if no file exists at that location.
                belgePath= System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), path));
                             
            }
            else if(basvuru.TipId== BasvuruTipi.BelgeYenileme.Value)
            {
                   // For a renewal, the application's own non-deleted parameters decide the route:
                   // if there are none, the lab's active parameters are used instead.
                   var belgeDosyaSoruList = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();
                 
                if (!belgeDosyaSoruList.Any())
                {
                    // In the fallback route only the lab and its active parameters are required;
                    // files, staff and devices are not checked.
                    var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);
                    if (laboratuvar == null)
                        return null;

                    var belgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid && x.Aktif).ToList();
                    if (!belgeParametreleri.Any())
                        return null;

                    basvuru.BasvuruNumarasi = belgeNo;
                    basvuru.IslemBaslangicTarihi = baslangic;
                    basvuru.IslemBitisTarihi = bitis;
                    basvuru.DYSYenilemeNo = yenilemeNo;
                    var path5 = BelgeBasLaboratuvarBelgeParametresi(basvuru, belgeParametreleri);
                    belgePath = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), path5));
                    // Returns at once, so the checks below apply only when the application has its
                    // own parameters.
                    return belgePath;
                
                }

                // With application parameters present, this route repeats the Yeterlik checks and
                // generator, except that the parameter list has already been checked above.
                var laboratuvarDosya = _basvuruLaboratuvarDosyasiRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                if (!laboratuvarDosya.Any()) return null;
                var basvuruPersoneli = _basvuruLaboratuvarPersoneliRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                if (!basvuruPersoneli.Any()) return null;
                var basvuruCihaz = _basvuruLaboratuvarCihaziRepository.SelectAll(x => x.BasvuruUid == id).ToList();
                if (!basvuruCihaz.Any()) return null;


                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;

                var path = BelgeBas(basvuru, belgeDosyaSoruList);
                belgePath = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), path));


            }
            else if (basvuru.TipId == BasvuruTipi.UnvanDegisikligi.Value)
            {
                // A title change is built from the lab's active parameters, and a missing lab or
                // an empty parameter list gives null.
                var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);
                if (laboratuvar == null)
                    return null;

                var belgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid && x.Aktif).ToList();
                if (!belgeParametreleri.Any())
                    return null;

                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;

                // When the application already points to a stored attachment, that file is read
                // instead of generating a new one; the request uses a fixed Guncelleyen of 1.
                if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiEkiUid))
                {
                    var dosyaRequest = new DosyaRequest { Guncelleyen = 1, Uid = basvuru.YeterlikBelgesiEkiUid };
                    DosyaResponse dosyaResponse = GetDosya(dosyaRequest);
                    // dosyaResponse.Item is dereferenced directly, so a lookup that returns no
                    // item throws here rather than returning null.
                    belgePath = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), dosyaResponse.Item.DosyaYolu));
                }
                else
                {
                    var path = BelgeBasLaboratuvarBelgeParametresi(basvuru, belgeParametreleri);
                    belgePath = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), path));
                }
            }
            else if (basvuru.TipId == BasvuruTipi.KapsamGenisletmeDaraltma.Value)
            {
                // Rows listing parameters to take out of the lab's current scope; this set may be
                // empty.
                var degisenKapsamlar = _basvuruCikarilacakBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id).ToList();

                var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);
                if (laboratuvar == null)
                    return null;

                var belgeDosyaSoruList = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();
                // Null only when the application brings neither additions nor removals.
                if (!belgeDosyaSoruList.Any() && !degisenKapsamlar.Any())
                    return null;

                var belgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == basvuru.LaboratuvarUid && x.Aktif).ToList();
                if (!belgeParametreleri.Any())
                    return null;

                basvuru.BasvuruNumarasi = belgeNo;
                basvuru.IslemBaslangicTarihi = baslangic;
                basvuru.IslemBitisTarihi = bitis;
                basvuru.DYSYenilemeNo = yenilemeNo;
                // Removal matches on MKPMUid against the lab's active parameters. For example,
                // active A, B, C with removals B and D gives A, C: B is taken out and D is skipped
                // because it matches nothing.
                if (degisenKapsamlar.Count > 0)
                {
                    foreach (var parametre in degisenKapsamlar)
                    {
                        var removeItem = belgeParametreleri.FirstOrDefault(x => x.MKPMUid == parametre.MKPMUid);

                        if (removeItem == null)
                        {
                            continue;
                        }

                        // List.Remove takes out only the first matching entry, which is the item
                        // FirstOrDefault found.
                        belgeParametreleri.Remove(removeItem);
                    }
                }

                // Additions are appended after the removals, so a parameter both removed and
                // re-added stays in the result. Continuing the example, an addition E gives A, C,
                // E.
                if (belgeDosyaSoruList.Count > 0)
                {
                    // Each application parameter is converted with Map(laboratuvar) into the
                    // lab-parameter shape the generator expects.
                    belgeParametreleri.AddRange(belgeDosyaSoruList.Select(parametre => parametre.Map(laboratuvar)).ToList());
                }
                // As in the title-change branch, an existing attachment wins; the adjusted list
                // from above is used only when a new document has to be generated.
                if (!string.IsNullOrEmpty(basvuru.YeterlikBelgesiEkiUid))
                {
                    var dosyaRequest = new DosyaRequest { Guncelleyen = 1, Uid = basvuru.YeterlikBelgesiEkiUid };
                    DosyaResponse dosyaResponse = GetDosya(dosyaRequest);
                    belgePath = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), dosyaResponse.Item.DosyaYolu));
                }
                else
                {
                    var path = BelgeBasLaboratuvarBelgeParametresi(basvuru, belgeParametreleri);
                    belgePath = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), path));

                }
            }
            return belgePath;
        }
       /// <summary>
       /// Applies the Yeterlik checks (lab files, non-deleted parameters, staff and devices all
       /// non-empty) whatever the application's TipId is, then renders with EkBelgeBas rather than
       /// BelgeBas.
       /// </summary>
       public byte[] TaslakBelgeOnizle(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo)
        {

            if (id.IsNotUid()) return null;
            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);
            if (basvuru == null) return null;
            var laboratuvarDosya = _basvuruLaboratuvarDosyasiRepository.SelectAll(x => x.BasvuruUid == id).ToList();
            if (!laboratuvarDosya.Any()) return null;
            var belgeDosyaSoruList = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();
            if (!belgeDosyaSoruList.Any()) return null;
            var basvuruPersoneli = _basvuruLaboratuvarPersoneliRepository.SelectAll(x => x.BasvuruUid == id).ToList();
            if (!basvuruPersoneli.Any()) return null;
            var basvuruCihaz = _basvuruLaboratuvarCihaziRepository.SelectAll(x => x.BasvuruUid == id).ToList();
            if (!basvuruCihaz.Any()) return null;


            // These values are set on the in-memory entity only after all four checks succeed, so
            // they reach the generator together with the parameter list.
            basvuru.BasvuruNumarasi = belgeNo;
            basvuru.IslemBaslangicTarihi = baslangic;
            basvuru.IslemBitisTarihi = bitis;
            basvuru.DYSYenilemeNo = yenilemeNo;

            var path = EkBelgeBas(basvuru, belgeDosyaSoruList);
            // The path is resolved the same way as in the strategy method, and a missing file
            // throws instead of returning null.
            var data= System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), path));

            return data;

        }
        #endregion
    }
}
