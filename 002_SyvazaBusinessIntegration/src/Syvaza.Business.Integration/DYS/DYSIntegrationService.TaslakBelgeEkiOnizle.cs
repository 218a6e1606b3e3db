/*
 * Builds a document for one Basvuru and returns its bytes. TaslakBelgeEkiOnizle first validates
 * the id and requires at least one matching row in each of four Basvuru-scoped tables. It then
 * overwrites four fields on the loaded entity with caller values and passes that entity and the
 * belge parameter list to BelgeBas. BelgeBas returns a path, and the method reads that file from
 * the site's App_Data/Files folder. The constructor only stores the injected repositories in
 * readonly fields for use by the class's methods.
 */
namespace Syvaza.Business.Integration.DYS
{
    using Syvaza.Core.Helpers;
    using Syvaza.Data.Entity;
    using Syvaza.Data.Repository;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public partial class DYSIntegrationService : IDYSIntegrationService
    {
        /// <summary>
        /// Each repository field is assigned once in the constructor and never reassigned. Of
        /// these, TaslakBelgeEkiOnizle uses _basvuruRepository and the four Basvuru-scoped list
        /// repositories directly.
        /// </summary>
        private readonly KullaniciRepository _kullaniciRepository;
        private readonly GrupRepository _grupRepository;
        private readonly GrupKullanicilariRepository _grupKullanicilariRepository;
        private readonly DosyaRepository _dosyaRepository;
        private readonly BasvuruRepository _basvuruRepository;
        private readonly BasvuruLaboratuvarDosyasiRepository _basvuruLaboratuvarDosyasiRepository;
        private readonly BasvuruBelgeParametresiRepository _basvuruBelgeParametresiRepository;
        private readonly BasvuruIsbirligiParametresiRepository _basvuruIsbirligiParametresiRepository;
        private readonly BasvuruLaboratuvarPersoneliRepository _basvuruLaboratuvarPersoneliRepository;
        private readonly BasvuruLaboratuvarCihaziRepository _basvuruLaboratuvarCihaziRepository;
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly LaboratuvarDosyasiRepository _laboratuvarDosyasiRepository;
        private readonly LaboratuvarBelgeParametresiRepository _laboratuvarBelgeParametresiRepository;
        private readonly LaboratuvarIsbirligiParametresiRepository _laboratuvarIsbirligiParametresiRepository;
        private readonly LaboratuvarPersoneliRepository _laboratuvarPersoneliRepository;
        private readonly LaboratuvarCihaziRepository _laboratuvarCihaziRepository;
        private readonly BasvuruParametreCihaziRepository _basvuruParametreCihaziRepository;
        private readonly LaboratuvarParametreCihaziRepository _laboratuvarParametreCihaziRepository;
        private readonly BasvuruLaboratuvarPersoneliGoreviRepository _basvuruLaboratuvarPersoneliGoreviRepository;
        private readonly LaboratuvarPersoneliGoreviRepository _laboratuvarPersoneliGoreviRepository;
        private readonly BasvuruLaboratuvarPersoneliUnvaniRepository _basvuruLaboratuvarPersoneliUnvaniRepository;
        private readonly LaboratuvarPersoneliUnvaniRepository _laboratuvarPersoneliUnvaniRepository;
        private readonly BasvuruCikarilacakBelgeParametresiRepository _basvuruCikarilacakBelgeParametresiRepository;

        private readonly SablonRepository _sablonRepository;
        private readonly MetotRepository _metotRepository;

        /// <summary>
        /// The parameter order differs from the field declaration order: sablonRepository and
        /// metotRepository come before basvuruCikarilacakBelgeParametresiRepository. Positional
        /// callers must follow this list. No argument is null-checked, so a null only surfaces when
        /// a method first uses that field.
        /// </summary>
        public DYSIntegrationService(
            KullaniciRepository kullaniciRepository, 
            GrupRepository grupRepository, 
            GrupKullanicilariRepository grupKullanicilariRepository, 
            DosyaRepository dosyaRepository, 
            BasvuruRepository basvuruRepository, 
            BasvuruLaboratuvarDosyasiRepository basvuruLaboratuvarDosyasiRepository, 
            BasvuruBelgeParametresiRepository basvuruBelgeParametresiRepository, 
            BasvuruIsbirligiParametresiRepository basvuruIsbirligiParametresiRepository, 
            BasvuruLaboratuvarPersoneliRepository basvuruLaboratuvarPersoneliRepository, 
            BasvuruLaboratuvarCihaziRepository basvuruLaboratuvarCihaziRepository, 
            LaboratuvarRepository laboratuvarRepository, 
            LaboratuvarDosyasiRepository laboratuvarDosyasiRepository, 
            LaboratuvarBelgeParametresiRepository laboratuvarBelgeParametresiRepository, 
            LaboratuvarIsbirligiParametresiRepository laboratuvarIsbirligiParametresiRepository, 
            LaboratuvarPersoneliRepository laboratuvarPersoneliRepository, 
            LaboratuvarCihaziRepository laboratuvarCihaziRepository, 
            BasvuruParametreCihaziRepository basvuruParametreCihaziRepository, 
            LaboratuvarParametreCihaziRepository laboratuvarParametreCihaziRepository, 
            BasvuruLaboratuvarPersoneliGoreviRepository basvuruLaboratuvarPersoneliGoreviRepository,
            LaboratuvarPersoneliGoreviRepository laboratuvarPersoneliGoreviRepository,
            BasvuruLaboratuvarPersoneliUnvaniRepository basvuruLaboratuvarPersoneliUnvaniRepository,
            LaboratuvarPersoneliUnvaniRepository laboratuvarPersoneliUnvaniRepository, 
            SablonRepository sablonRepository,
            MetotRepository metotRepository, 
            BasvuruCikarilacakBelgeParametresiRepository basvuruCikarilacakBelgeParametresiRepository)
        {
            _kullaniciRepository = kullaniciRepository;
            _grupRepository = grupRepository;
            _grupKullanicilariRepository = grupKullanicilariRepository;
            _dosyaRepository = dosyaRepository;
            _basvuruRepository = basvuruRepository;
            _basvuruLaboratuvarDosyasiRepository = basvuruLaboratuvarDosyasiRepository;
            _basvuruBelgeParametresiRepository = basvuruBelgeParametresiRepository;
            _basvuruIsbirligiParametresiRepository = basvuruIsbirligiParametresiRepository;
            _basvuruLaboratuvarPersoneliRepository = basvuruLaboratuvarPersoneliRepository;
            _basvuruLaboratuvarCihaziRepository = basvuruLaboratuvarCihaziRepository;
            _laboratuvarRepository = laboratuvarRepository;
            _laboratuvarDosyasiRepository = laboratuvarDosyasiRepository;
            _laboratuvarBelgeParametresiRepository = laboratuvarBelgeParametresiRepository;
            _laboratuvarIsbirligiParametresiRepository = laboratuvarIsbirligiParametresiRepository;
            _laboratuvarPersoneliRepository = laboratuvarPersoneliRepository;
            _laboratuvarCihaziRepository = laboratuvarCihaziRepository;
            _basvuruParametreCihaziRepository = basvuruParametreCihaziRepository;
            _laboratuvarParametreCihaziRepository = laboratuvarParametreCihaziRepository;
            _basvuruLaboratuvarPersoneliGoreviRepository = basvuruLaboratuvarPersoneliGoreviRepository;
            _laboratuvarPersoneliGoreviRepository = laboratuvarPersoneliGoreviRepository;
            _basvuruLaboratuvarPersoneliUnvaniRepository = basvuruLaboratuvarPersoneliUnvaniRepository;
            _laboratuvarPersoneliUnvaniRepository = laboratuvarPersoneliUnvaniRepository;
            _sablonRepository = sablonRepository;
            _metotRepository = metotRepository;
            _basvuruCikarilacakBelgeParametresiRepository = basvuruCikarilacakBelgeParametresiRepository;
        }

        /// <summary>
        /// Returns null, rather than throwing, when the id fails the Uid check, when no Basvuru
        /// matches, or when any of the four lists is empty. Once those checks pass, it returns the
        /// file bytes. A missing file or an absent HTTP context throws instead of returning null.
        /// </summary>
        public byte[] TaslakBelgeEkiOnizle(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo)
        {
            // Rejecting the id here avoids every database query for malformed input. The same id
            // is compared to Uid and BasvuruUid below, so all lookups share it.
            if (StringHelper.IsNotUid(id))
                return null;

            Basvuru basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);
            if (basvuru == null)
                return null;

            // The lab file, personnel and device lists serve only as preconditions: each must
            // contain at least one row with this BasvuruUid, or the method stops. They are not
            // passed on to BelgeBas.
            List<BasvuruLaboratuvarDosyasi> labDosyaList = _basvuruLaboratuvarDosyasiRepository.SelectAll(x => x.BasvuruUid == id).ToList();
            if (!labDosyaList.Any())
                return null;

            // This is the only list filtered on IsDeleted, so a Basvuru whose belge parameters are
            // all marked deleted yields null. The three other lists count every row with the
            // BasvuruUid, whatever its state.
            List<BasvuruBelgeParametresi> belgeParametreList = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == id && !x.IsDeleted).ToList();
            if (!belgeParametreList.Any())
                return null;

            List<BasvuruLaboratuvarPersoneli> laboratuvarPersoneliList = _basvuruLaboratuvarPersoneliRepository.SelectAll(x => x.BasvuruUid == id).ToList();
            if (!laboratuvarPersoneliList.Any())
                return null;

            List<BasvuruLaboratuvarCihazi> laboratuvarCihaziList = _basvuruLaboratuvarCihaziRepository.SelectAll(x => x.BasvuruUid == id).ToList();
            if (!laboratuvarCihaziList.Any())
                return null;

            // These assignments must come before BelgeBas, which receives this same object. That
            // way the produced document shows belgeNo, baslangic, bitis and yenilemeNo instead of
            // the stored values. This method makes no save call after changing the entity.
            basvuru.BasvuruNumarasi = belgeNo;
            basvuru.IslemBaslangicTarihi = baslangic;
            basvuru.IslemBitisTarihi = bitis;
            basvuru.DYSYenilemeNo = yenilemeNo;

            // BelgeBas gets the modified Basvuru and the non-deleted belge parameters. Its return
            // value is treated as a path relative to the App_Data/Files folder.
            string filePath = BelgeBas(basvuru, belgeParametreList);
            // HttpContext.Current must be non-null, so this only works while an ASP.NET request is
            // in progress. The physical folder from MapPath and the relative path are joined with
            // a backslash. For example, a filePath of "a.pdf" reads "<mapped folder>\a.pdf".
            // ReadAllBytes loads the whole file into memory at once.
            byte[] file = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}", HttpContext.Current.Server.MapPath("/App_Data/Files/"), filePath));
            return file;
        }
    }
}
