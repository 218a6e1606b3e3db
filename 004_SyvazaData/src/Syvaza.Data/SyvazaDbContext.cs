/*
 * Entity Framework 6 code-first context that exposes one DbSet per entity and maps all of them
 * into a single schema whose string columns use nvarchar2, an Oracle type. Each repository in the
 * Repository folder takes a SyvazaDbContext through its constructor, and
 * IsbirligiBelgeParametresiRepository queries the IsbirligiBelgeParametresi set on it directly.
 * Automatic change detection is turned off in the constructor, so callers must make entity state
 * changes explicit. OnModelCreating fixes table names, string columns and the schema when the
 * model is built, which Entity Framework does once per context type rather than once per instance.
 */
using Syvaza.Data.Entity;
using System.Data.Entity;

namespace Syvaza.Data
{
    public class SyvazaDbContext : DbContext
    {
        /// <summary>
        /// Entity Framework names each set's table after its entity type, not after the property.
        /// With pluralizing off, Kullanici therefore maps to table Kullanici in schema
        /// LAB_YETERLIK.
        /// </summary>
        public DbSet<Kullanici> Kullanici { get; set; }
        public DbSet<Grup> Grup { get; set; }
        public DbSet<Sablon> Sablon { get; set; }
        public DbSet<Rol> Rol { get; set; }
        public DbSet<ParametreYetkiliKullanici> ParametreYetkiliKullanici { get; set; }
        public DbSet<DenetimBelgeyeAitKapsam> DenetimBelgeyeAitKapsam { get; set; }
        public DbSet<DenetimBasvuruyaAitKapsam> DenetimBasvuruyaAitKapsam { get; set; }
        public DbSet<EmisyonBelgeParametresi> EmisyonBelgeParametresi { get; set; }
        public DbSet<Mevzuat> Mevzuat { get; set; }
        public DbSet<Kapsam> Kapsam { get; set; }
        public DbSet<Parametre> Parametre { get; set; }
        public DbSet<BildirimGrubu> BildirimGrubu { get; set; }
        public DbSet<Metot> Metot { get; set; }
        public DbSet<MKPM> MKPM { get; set; }
        public DbSet<Dosya> Dosya { get; set; }
        public DbSet<LaboratuvarDuyuru> LaboratuvarDuyuru { get; set; }
        public DbSet<LaboratuvarParametreCihazi> LaboratuvarParametreCihazi { get; set; }
        /// <summary>
        /// Repository code reads this set by property name, so renaming the property breaks
        /// IsbirligiBelgeParametresiRepository.GetDistinctIsbirligi.
        /// </summary>
        public DbSet<IsbirligiBelgeParametresi> IsbirligiBelgeParametresi { get; set; }
        public DbSet<LoginLog> LoginLog { get; set; }
        public DbSet<KayitLog> KayitLog { get; set; }
        public DbSet<Bildirim> Bildirim { get; set; }
        public DbSet<Basvuru> Basvuru { get; set; }
        public DbSet<Laboratuvar> Laboratuvar { get; set; }
        public DbSet<LaboratuvarPersoneli> LaboratuvarPersoneli { get; set; }
        public DbSet<IsbirligiLaboratuvarPersoneli> IsbirligiLaboratuvarPersoneli { get; set; }
        public DbSet<IsbirligiLaboratuvarCihazi> IsbirligiLaboratuvarCihazi { get; set; }
        public DbSet<LaboratuvarPersoneliUnvani> LaboratuvarPersoneliUnvani { get; set; }
        public DbSet<LaboratuvarPersoneliGorevi> LaboratuvarPersoneliGorevi { get; set; }
        public DbSet<GecmisBelgeler> GecmisBelgeler { get; set; }
        public DbSet<PersonelSertifika> PersonelSertifika { get; set; }
        public DbSet<PersonelEgitim> PersonelEgitim { get; set; }
        public DbSet<PersonelSGKBelgeleri> PersonelSGKBelgeleri { get; set; }
        public DbSet<BelgeParamDeneyTalimatlari> BelgeParamDeneyTalimatlari { get; set; }
        public DbSet<BelgeParamOlcumBelirsizligi> BelgeParamOlcumBelirsizligi { get; set; }
        public DbSet<AnalizOlcum> AnalizOlcum { get; set; }
        public DbSet<AnalizOlcumBelgeParametresi> AnalizOlcumBelgeParametresi { get; set; }
        public DbSet<AnalizYeterlik> AnalizYeterlik { get; set; }
        public DbSet<AnalizLaboratuvar> AnalizLaboratuvar { get; set; }
        public DbSet<AnalizLaboratuvarBelgeParametresi> AnalizLaboratuvarBelgeParametresi { get; set; }
        public DbSet<Denetim> Denetim { get; set; }
        public DbSet<DenetimSubesi> DenetimSubesi { get; set; }
        /// <summary>
        /// The property name DenetimKomisyonuUyesi differs from its type DenetimKomisyonUyesi; the
        /// table name still follows the type.
        /// </summary>
        public DbSet<DenetimKomisyonUyesi> DenetimKomisyonuUyesi { get; set; }
        public DbSet<DenetimBulgusu> DenetimBulgusu { get; set; }
        public DbSet<DenetimBulgusuDosyasi> DenetimBulgusuDosyasi { get; set; }
        public DbSet<DenetimEmisyonImisyon> DenetimEmisyonImisyon { get; set; }
        public DbSet<CezaTuru> CezaTuru { get; set; }
        public DbSet<CezaKonusu> CezaKonusu { get; set; }
        public DbSet<CezaBasvurusu> CezaBasvurusu { get; set; }
        /// <summary>
        /// Code queries this set as CezaIslemPuani, while its table is named CezaBasvurusuPuani
        /// after the type.
        /// </summary>
        public DbSet<CezaBasvurusuPuani> CezaIslemPuani { get; set; }
        public DbSet<Nobet> Nobet { get; set; }
        public DbSet<Numune> Numune { get; set; }
        public DbSet<NumuneBilgisi> NumuneBilgisi { get; set; }
        public DbSet<NumuneBelgeParametresi> NumuneBelgeParametresi { get; set; }
        public DbSet<NumuneYerindeBakilanParametre> NumuneYerindeBakilanParametre { get; set; }
        public DbSet<YazismaKanali> YazismaKanali { get; set; }
        public DbSet<YazismaMesajlari> YazismaMesajlari { get; set; }
        public DbSet<GrupRolleri> GrupRolleri { get; set; }
        public DbSet<GrupKullanicilari> GrupKullanicilari { get; set; }
        public DbSet<BasvuruLaboratuvarPersoneli> BasvuruLaboratuvarPersoneli { get; set; }
        public DbSet<BasvuruLaboratuvarPersoneliGorevi> BasvuruLaboratuvarPersoneliGorevi { get; set; }
        public DbSet<BasvuruLaboratuvarPersoneliUnvani> BasvuruLaboratuvarPersoneliUnvani { get; set; }
        public DbSet<BasvuruLaboratuvarCihazi> BasvuruLaboratuvarCihazi { get; set; }
        /// <summary>
        /// A plural property over a singular type: code refers to BasvuruBelgeParametreleri, but
        /// the table is BasvuruBelgeParametresi.
        /// </summary>
        public DbSet<BasvuruBelgeParametresi> BasvuruBelgeParametreleri { get; set; }
        /// <summary>
        /// This type is stored in table BasvCikarilacakBelgeParam through the mapping in
        /// OnModelCreating, not under its class name.
        /// </summary>
        public DbSet<BasvuruCikarilacakBelgeParametresi> BasvuruCikarilacakBelgeParametresi { get; set; }
        /// <summary>
        /// Code refers to BasvuruIsbirligiParametreleri, while the table takes the singular type
        /// name BasvuruIsbirligiParametresi.
        /// </summary>
        public DbSet<BasvuruIsbirligiParametresi> BasvuruIsbirligiParametreleri { get; set; }
        /// <summary>
        /// The table is LaboratuvarDosyasi, named from the type; only the property is plural.
        /// </summary>
        public DbSet<LaboratuvarDosyasi> LaboratuvarDosyalari { get; set; }
        /// <summary>
        /// The table is BasvuruLaboratuvarDosyasi; the plural name exists only on this property.
        /// </summary>
        public DbSet<BasvuruLaboratuvarDosyasi> BasvuruLaboratuvarDosyalari { get; set; }
        public DbSet<LaboratuvarBelgeParametresi> LaboratuvarBelgeParametresi { get; set; }
        /// <summary>
        /// OnModelCreating maps this type to table LabIsbirligiParametresi, so neither the property
        /// name nor the type name matches the table.
        /// </summary>
        public DbSet<LaboratuvarIsbirligiParametresi> LaboratuvarIsbirligiParametreleri { get; set; }
        public DbSet<LaboratuvarCihazi> LaboratuvarCihazi { get; set; }
        public DbSet<DYSOnayi> DYSOnayi { get; set; }
        public DbSet<ZorunluYeterlik> ZorunluYeterlik { get; set; }
        public DbSet<ZorunluYeterlikAtamasi> ZorunluYeterlikAtamasi { get; set; }
        public DbSet<ZorunluYeterlikTesti> ZorunluYeterlikTesti { get; set; }
        /// <summary>
        /// This type is mapped to table ZorunluYeterlikLabBilgisi, while code reaches it as
        /// ZorunluYeterlikLaboratuvarListesi; all three names differ.
        /// </summary>
        public DbSet<ZorunluYeterlikLaboratuvarBilgisi> ZorunluYeterlikLaboratuvarListesi { get; set; }
        public DbSet<AnalizYeterlikBelgeParametresi> AnalizYeterlikBelgeParametresi { get; set; }
        public DbSet<TabloParametresi> TabloParametresi { get; set; }
        public DbSet<LabTabloParametresi> LabTabloParametresi { get; set; }
        public DbSet<BasvuruParametreCihazi> BasvuruParametreCihazi { get; set; }
        public DbSet<Isbirligi> Isbirligi { get; set; }
        public DbSet<GurultuTitresim> GurultuTitresim { get; set; }
        public DbSet<GurultuTitresimKaynakBilgisi> GurultuTitresimKaynakBilgisi { get; set; }
        public DbSet<GurultuTitresimOlcumBilgisi> GurultuTitresimOlcumBilgisi { get; set; }
        public DbSet<GurultuTitresimOlcumDegeri> GurultuTitresimOlcumDegeri { get; set; }
        public DbSet<OlcumKaydiIptalBasvurusu> OlcumKaydiIptalBasvurusu { get; set; }
        public DbSet<Emisyon> Emisyon { get; set; }
        public DbSet<EmisyonTarih> EmisyonTarih { get; set; }
        public DbSet<EmisyonLaboratuvarPersoneli> EmisyonLaboratuvarPersoneli { get; set; }
        public DbSet<EmisyonLaboratuvarCihazi> EmisyonLaboratuvarCihazi { get; set; }
        public DbSet<EmisyonKaynakBilgisi> EmisyonKaynakBilgisi { get; set; }
        public DbSet<EmisyonKaynakParametresi> EmisyonKaynakParametresi { get; set; }
        public DbSet<ImisyonOlcumYeriParametresi> ImisyonOlcumYeriParametresi { get; set; }
        public DbSet<GurultuOlcumYeriParametresi> GurultuOlcumYeriParametresi { get; set; }
        public DbSet<EmisyonOlcumBilgisi> EmisyonOlcumBilgisi { get; set; }
        public DbSet<EmisyonOlcumDegeri> EmisyonOlcumDegeri { get; set; }
        public DbSet<Kaynak> Kaynak { get; set; }
        public DbSet<KaynakTesisKrokisi> KaynakTesisKrokisi { get; set; }
        public DbSet<KaynakYakitTuru> KaynakYakitTuru { get; set; }
        public DbSet<EmisyonKullanilanLaboratuvarCihazi> EmisyonKullanilanLaboratuvarCihazi { get; set; }
        public DbSet<EmisyonKullanilanLaboratuvarPersoneli> EmisyonKullanilanLaboratuvarPersoneli { get; set; }
        public DbSet<Imisyon> Imisyon { get; set; }
        public DbSet<ImisyonOlcumYeri> ImisyonOlcumYeri { get; set; }
        public DbSet<ImisyonOlcumBilgisi> ImisyonOlcumBilgisi { get; set; }
        public DbSet<ImisyonOlcumDegeri> ImisyonOlcumDegeri { get; set; }
        public DbSet<Il> Il { get; set; }
        public DbSet<Ilce> Ilce { get; set; }
        public DbSet<Yetki> Yetki { get; set; }
        public DbSet<Tesis> Tesis { get; set; }

        /// <summary>
        /// The base constructor without arguments makes Entity Framework look up the connection by
        /// convention from this context's type name.
        /// </summary>
        public SyvazaDbContext()
            : base()
        {
            // With detection off, SaveChanges does not notice edits to tracked entities on its
            // own. Callers must call ChangeTracker.DetectChanges or set the entry state, or the
            // updates are silently dropped.
            this.Configuration.AutoDetectChangesEnabled = false;
        }

        /// <summary>
        /// Entity Framework calls this while building the model, before the first query or save.
        /// Any change here alters the table layout that every entity expects in the database.
        /// </summary>
        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            // Without this line, Kullanici would map to table Kullanicis; with it, every table
            // keeps the exact type name unless remapped below.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();

            // Each of these types has a longer class name, for example
            // AnalizLaboratuvarBelgeParametresi with 32 characters. The mapped names below are all
            // 29 characters or fewer, and the tables must exist under these exact names.
            modelBuilder.Entity<AnalizLaboratuvarBelgeParametresi>().ToTable("AnalizLabBelgeParametresi");
            modelBuilder.Entity<BasvuruCikarilacakBelgeParametresi>().ToTable("BasvCikarilacakBelgeParam");
            modelBuilder.Entity<BasvuruLaboratuvarPersoneliGorevi>().ToTable("BasvuruLabPersoneliGorevi");
            modelBuilder.Entity<BasvuruLaboratuvarPersoneliUnvani>().ToTable("BasvuruLabPersoneliUnvani");
            modelBuilder.Entity<EmisyonKullanilanLaboratuvarCihazi>().ToTable("EmisyonKullanilanLabCihazi");
            modelBuilder.Entity<EmisyonKullanilanLaboratuvarPersoneli>().ToTable("EmisyonKullanilanLabPersoneli");
            modelBuilder.Entity<ZorunluYeterlikLaboratuvarBilgisi>().ToTable("ZorunluYeterlikLabBilgisi");
            modelBuilder.Entity<LaboratuvarIsbirligiParametresi>().ToTable("LabIsbirligiParametresi");
            modelBuilder.Entity<AnalizYeterlikBelgeParametresi>().ToTable("AnalizYeterlikBelgeParam");

            // Applies to every string property of every entity, so a string column in the model is
            // nvarchar2 with a maximum length of 2000.
            modelBuilder.Properties<string>().Configure(x => x.HasColumnType("nvarchar2").HasMaxLength(2000));
            // Tables given no explicit schema, including those renamed above with ToTable(name),
            // are placed in LAB_YETERLIK.
            modelBuilder.HasDefaultSchema("LAB_YETERLIK");
        }
    }
}
