/*
 * Sets up the shared state of the emission service, a class split across several files; this part
 * only declares its data-access objects and stores them. The constructor receives each repository
 * from its caller and copies it into a read-only field, so the class's methods reach the data
 * layer through these references. A connection string is read from the application configuration
 * whenever an instance is created. One template repository is kept in a static field that all
 * instances share.
 */
using System;
using Syvaza.Contract;
using Syvaza.Data.Repository;
using Syvaza.Core;
using System.Configuration;
using Oracle.ManagedDataAccess.Client;
using System.Web;


namespace Syvaza.Business
{
    public partial class EmisyonService : IEmisyonService
    {
        #region ReadOnly Alanlar

        /// <summary>
        /// Each read-only field is assigned exactly once, in the constructor below, and can't be
        /// replaced afterwards. This constructor creates none of the repositories, so whoever
        /// builds the service decides which instances, and therefore which database context, these
        /// fields use.
        /// </summary>
        private readonly EmisyonRepository _emisyonRepository;
        private readonly EmisyonKaynakBilgisiRepository _emisyonKaynakBilgisiRepository;
        private readonly EmisyonOlcumBilgisiRepository _emisyonOlcumBilgisiRepository;
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly LaboratuvarPersoneliRepository _laboratuvarPersoneliRepository;
        private readonly LaboratuvarCihaziRepository _laboratuvarCihaziRepository;
        private readonly OlcumKaydiIptalBasvurusuRepository _olcumKaydiIptalBasvurusuRepository;
        private readonly KaynakRepository _kaynakRepository;
        private readonly DenetimEmisyonImisyonRepository _denetimEmisyonImisyonRepository;
        private readonly DosyaRepository _dosyaRepository;
        private readonly EmisyonLaboratuvarPersoneliRepository _emisyonLaboratuvarPersoneliRepository;
        private readonly EmisyonLaboratuvarCihaziRepository _emisyonLaboratuvarCihaziRepository;
        private readonly EmisyonOlcumDegeriRepository _emisyonOlcumDegeriRepository;
        private readonly MKPMRepository _mkpmRepository;
        private readonly KaynakYakitTuruRepository _kaynakYakitTuruRepository;
        private readonly EmisyonKullanilanLaboratuvarCihaziRepository _emisyonKullanilanLaboratuvarCihaziRepository;
        private readonly EmisyonTarihRepository _emisyonTarihRepository;
        private readonly EmisyonBelgeParametresiRepository _emisyonBelgeParametresiRepository;
        private readonly LaboratuvarIsbirligiParametresiRepository _laboratuvarIsbirligiParametresiRepository;
        private readonly IsbirligiBelgeParametresiRepository _isbirligiBelgeParametresiRepository;
        private readonly ImisyonRepository _imisyonRepository;
        private readonly GurultuTitresimRepository _gurultuTitresimRepository;
        private readonly IsbirligiRepository _isbirligiRepository;
        private readonly BildirimRepository _bildirimRepository;
        private readonly IsbirligiLaboratuvarPersoneliRepository _isbirligiLaboratuvarPersoneliRepository;
        private readonly IsbirligiLaboratuvarCihaziRepository _isbirligiLaboratuvarCihaziRepository;
        private readonly EmisyonKullanilanLaboratuvarPersoneliRepository _emisyonKullanilanLaboratuvarPersoneliRepository;
        private readonly EmisyonKaynakParametresiRepository _emisyonKaynakParametresiRepository;
        private readonly ParametreRepository _parametreRepository;
        private readonly KaynakTesisKrokisiRepository _kaynakTesisKrokisiRepository;

        /// <summary>
        /// Field initializers run before the constructor body, so this lookup happens on every
        /// construction, before any repository is stored. If the configuration has no entry named
        /// SyvazaDbContext, the indexer returns null and reading ConnectionString throws
        /// NullReferenceException, so the service cannot be created at all. The string is copied
        /// into the field, so later configuration changes don't reach instances already built.
        /// </summary>
        private readonly String _connectionString = ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString;
        /// <summary>
        /// This field is static, unlike the fields above, so one value is shared by all
        /// EmisyonService instances in the process. It stays null until the first instance is
        /// constructed. After that it holds whatever template repository was passed to the most
        /// recently built instance.
        /// </summary>
        private static SablonRepository _sablonRepository;

        #endregion

        #region Constructor

        /// <summary>
        /// Takes all 31 repositories as concrete classes rather than interfaces, so a caller or
        /// container must supply exactly these types or subclasses of them. None of the arguments
        /// is checked for null. A null is stored as given and only throws NullReferenceException
        /// when that field is first dereferenced, which can be long after construction and far from
        /// the real cause.
        /// </summary>
        public EmisyonService(LaboratuvarRepository laboratuvarRepository,
                              LaboratuvarPersoneliRepository laboratuvarPersoneliRepository,
                              LaboratuvarCihaziRepository laboratuvarCihaziRepository,
                              EmisyonRepository emisyonRepository,
                              EmisyonKaynakBilgisiRepository emisyonKaynakBilgisiRepository,
                              EmisyonOlcumBilgisiRepository emisyonOlcumBilgisiRepository,
                              OlcumKaydiIptalBasvurusuRepository olcumKaydiIptalBasvurusuRepository,
                              KaynakRepository kaynakRepository,
                              DenetimEmisyonImisyonRepository denetimEmisyonImisyonRepository,
                              DosyaRepository dosyaRepository,
                              EmisyonLaboratuvarPersoneliRepository emisyonLaboratuvarPersoneliRepository,
                              EmisyonLaboratuvarCihaziRepository emisyonLaboratuvarCihaziRepository,
                              EmisyonOlcumDegeriRepository emisyonOlcumDegeriRepository,
                              MKPMRepository mkpmRepository,
                              KaynakYakitTuruRepository kaynakYakitTuruRepository,
                              EmisyonKullanilanLaboratuvarCihaziRepository emisyonKullanilanLaboratuvarCihaziRepository,
                              EmisyonTarihRepository emisyonTarihRepository,
                              EmisyonBelgeParametresiRepository emisyonBelgeParametresiRepository,
                              LaboratuvarIsbirligiParametresiRepository laboratuvarIsbirligiParametresiRepository,
                              IsbirligiBelgeParametresiRepository isbirligiBelgeParametresiRepository,
                              ImisyonRepository imisyonRepository,
                              GurultuTitresimRepository gurultuTitresimRepository,
                              IsbirligiRepository isbirligiRepository,
                              BildirimRepository bildirimRepository,
                              IsbirligiLaboratuvarPersoneliRepository isbirligiLaboratuvarPersoneliRepository,
                              IsbirligiLaboratuvarCihaziRepository isbirligiLaboratuvarCihaziRepository,
                              EmisyonKullanilanLaboratuvarPersoneliRepository emisyonKullanilanLaboratuvarPersoneliRepository,
                              EmisyonKaynakParametresiRepository emisyonKaynakParametresiRepository,
                              ParametreRepository parametreRepository,
                              KaynakTesisKrokisiRepository kaynakTesisKrokisiRepository,
                              SablonRepository sablonRepository)
        {
            // These are plain assignments with no side effects, so their order among themselves
            // doesn't matter. All of them run after the connection string initializer above has
            // already succeeded.
            _laboratuvarRepository = laboratuvarRepository;
            _laboratuvarPersoneliRepository = laboratuvarPersoneliRepository;
            _laboratuvarCihaziRepository = laboratuvarCihaziRepository;
            _emisyonRepository = emisyonRepository;
            _emisyonKaynakBilgisiRepository = emisyonKaynakBilgisiRepository;
            _emisyonOlcumBilgisiRepository = emisyonOlcumBilgisiRepository;
            _olcumKaydiIptalBasvurusuRepository = olcumKaydiIptalBasvurusuRepository;
            _kaynakRepository = kaynakRepository;
            _denetimEmisyonImisyonRepository = denetimEmisyonImisyonRepository;
            _dosyaRepository = dosyaRepository;
            _emisyonLaboratuvarPersoneliRepository = emisyonLaboratuvarPersoneliRepository;
            _emisyonLaboratuvarCihaziRepository = emisyonLaboratuvarCihaziRepository;
            _emisyonOlcumDegeriRepository = emisyonOlcumDegeriRepository;
            _mkpmRepository = mkpmRepository;
            _kaynakYakitTuruRepository = kaynakYakitTuruRepository;
            _emisyonKullanilanLaboratuvarCihaziRepository = emisyonKullanilanLaboratuvarCihaziRepository;
            _emisyonTarihRepository = emisyonTarihRepository;
            _emisyonBelgeParametresiRepository = emisyonBelgeParametresiRepository;
            _laboratuvarIsbirligiParametresiRepository = laboratuvarIsbirligiParametresiRepository;
            _isbirligiBelgeParametresiRepository = isbirligiBelgeParametresiRepository;
            _imisyonRepository = imisyonRepository;
            _gurultuTitresimRepository = gurultuTitresimRepository;
            _isbirligiRepository = isbirligiRepository;
            _bildirimRepository = bildirimRepository;
            _isbirligiLaboratuvarPersoneliRepository = isbirligiLaboratuvarPersoneliRepository;
            _isbirligiLaboratuvarCihaziRepository = isbirligiLaboratuvarCihaziRepository;
            _emisyonKullanilanLaboratuvarPersoneliRepository = emisyonKullanilanLaboratuvarPersoneliRepository;
            _emisyonKaynakParametresiRepository = emisyonKaynakParametresiRepository;
            _parametreRepository = parametreRepository;
            _kaynakTesisKrokisiRepository = kaynakTesisKrokisiRepository;
            // Unlike the lines above, this writes shared static state. Constructing a second
            // service with a different template repository therefore changes what every earlier
            // instance uses from then on. If two services are constructed at the same time,
            // whichever assignment runs last wins.
            _sablonRepository = sablonRepository;

        }

        #endregion
    }
}
