/*
 * Plain data classes whose public auto-properties describe the rows kept for Basvuru records and
 * their child rows, penalty records, Denetim records, groups, users and Laboratuvar records. There
 * is no behaviour in any class, so every rule about allowed values, ranges or consistency lives in
 * whatever code fills and reads them. A reference to another row is often held as a flat triple of
 * an integer id, a string uid and a copied display text, never as a navigation property, so the
 * copies drift from their source unless writers update all three together. Table and Column
 * attributes from DataAnnotations.Schema pin some class and property names to different database
 * names. Il is the only class not derived from BaseEntity and declares its own Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Syvaza.Data.Entity
{
    #region Başvuru,BasvuruBelgeParametresi,BasvuruIsbirligiParametresi,BasvuruLaboratuvarCihazi,ZorunluYeterlikLaboratuvarBilgisi,ZorunluYeterlikTesti,ZorunluYeterlikAtamasi,ZorunluYeterlik
    /// <summary>
    /// The widest record in the file: its own numbers and dates, copies of laboratory contact
    /// details, references to uploaded documents and several status or reason pairs all sit here as
    /// flat columns, so one instance carries a full snapshot rather than links to separate rows.
    /// </summary>
    public class Basvuru : BaseEntity
    {
        public string BelgeNumarasi { get; set; }
        public string BasvuruNumarasi { get; set; }
        /// <summary>
        /// Non-nullable, so it can never be null; an instance whose date was never assigned holds
        /// DateTime.MinValue, and readers cannot tell that apart from a real value through the type
        /// alone.
        /// </summary>
        public DateTime BasvuruTarihi { get; set; }
        /// <summary>
        /// Id and text pairs without a uid, such as this one and Tip, are copied together by
        /// writers; changing one without the other leaves the row describing two different values.
        /// </summary>
        public int StatuId { get; set; }
        public string Statu { get; set; }
        public int TipId { get; set; }
        public string Tip { get; set; }
        public int LaboratuvarTuruId { get; set; }
        public string LaboratuvarTuru { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarAdi { get; set; }
        public string DenetimNumarasiUid { get; set; }
        public string DenetimNumarasi { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneliAdi { get; set; }
        public int DosyaSorumlusuId { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string DosyaSorumlusuAdi { get; set; }
        public string AkreditasyonNumarasi { get; set; }
        public int AkreditasyonBelgeStatusuId { get; set; }
        public string AkreditasyonBelgeStatusu { get; set; }
        public string AkreditasyonBelgeLinki { get; set; }
        /// <summary>
        /// These document properties are bare strings, while BankaDekontu, FaturaBilgiFormu and the
        /// ones below are stored as Id, Uid and text triples, so documents on this record are held
        /// in two different shapes and code handling them cannot treat them alike.
        /// </summary>
        public string ImzaSirkuleri { get; set; }
        public string OrganizasyonSemasi { get; set; }
        public string IsbirligiSozlesmesi { get; set; }
        public string AtikBertarafSozlesmesi { get; set; }
        public string YeterlikTestiPlani { get; set; }
        public string TaseronSozlesmesi { get; set; }
        public string TicaretOdasiFaaliyetBelgesi { get; set; }
        public bool MevcutHaliMi { get; set; }
        public int BankaDekontuId { get; set; }
        public string BankaDekontuUid { get; set; }
        public string BankaDekontu { get; set; }
        public int FaturaBilgiFormuId { get; set; }
        public string FaturaBilgiFormuUid { get; set; }
        public string FaturaBilgiFormu { get; set; }
        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string MevzuatAdi { get; set; }
        public int IlId { get; set; }
        public string Il { get; set; }
        public int IlceId { get; set; }
        public string Ilce { get; set; }
        public string Adres { get; set; }
        public string PostaKodu { get; set; }
        public string Telefon { get; set; }
        public string Faks { get; set; }
        public string DahiliNumara { get; set; }
        public string Eposta { get; set; }
        public string WebAdresi { get; set; }
        /// <summary>
        /// Enlem and Boylam are strings, so the type enforces no numeric format or range; any
        /// parsing or validation has to happen where they are read or written.
        /// </summary>
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        public int IsyeriAcmaVeCalismaRuhsatiId { get; set; }
        public string IsyeriAcmaVeCalismaRuhsatiUid { get; set; }
        public string IsyeriAcmaVeCalismaRuhsati { get; set; }
        public int TicaretSicilGazetesiId { get; set; }
        public string TicaretSicilGazetesiUid { get; set; }
        public string TicaretSicilGazetesi { get; set; }
        public int AkreditasyonBelgesiId { get; set; }
        public string AkreditasyonBelgesiUid { get; set; }
        public string AkreditasyonBelgesi { get; set; }
        /// <summary>
        /// Nullable, so null is the only state meaning that no date is set, unlike the non-nullable
        /// dates above.
        /// </summary>
        public DateTime? PlanlananTasinmaTarihi { get; set; }
        public string Unvan { get; set; }

        /// <summary>
        /// The reason ids are non-nullable ints, so a record with no reason still stores a number,
        /// 0 unless something else is written, and the type cannot mark the reason as absent.
        /// </summary>
        public int BelgeIptalNedeniId { get; set; }
        public string BelgeIptalNedeni { get; set; }
        /// <summary>
        /// Both dates are nullable and independent of each other and of SuresizMi; nothing in the
        /// class requires the start to precede the end or either to be set when the flag is set.
        /// </summary>
        public DateTime? IslemBaslangicTarihi { get; set; }
        public DateTime? IslemBitisTarihi { get; set; }
        public bool SuresizMi { get; set; }

        public int BelgeAskiNedeniId { get; set; }
        public string BelgeAskiNedeni { get; set; }
        public int KapsamAskiNedeniId { get; set; }
        public string KapsamAskiNedeni { get; set; }

        /// <summary>
        /// TesisId is a long while the other ids in this class are int, so code moving values
        /// between these ids must not assume one integer width.
        /// </summary>
        public long TesisId { get; set; }
        /// <summary>
        /// The DYS fields mix nullable ids with a non-nullable DYSBarkodNo, so a missing barcode
        /// number reads as 0 while a missing draft or result id reads as null.
        /// </summary>
        public int? DYSTaslakId { get; set; }
        public int? DYSSonucId { get; set; }
        public string DYSSonuc { get; set; }
        public string DYSBelgeNo { get; set; }
        public int DYSBarkodNo { get; set; }
        public string DYSYenilemeNo { get; set; }

        /// <summary>
        /// These two documents are held by uid alone, with no id or copied text, unlike the triples
        /// above.
        /// </summary>
        public string YeterlikBelgesiUid { get; set; }
        public string YeterlikBelgesiEkiUid { get; set; }
    }
    /// <summary>
    /// A child row of a Basvuru, tied to it only through the BasvuruUid string; there is no
    /// foreign-key attribute or navigation property, so the link holds only as long as writers
    /// store the matching uid.
    /// </summary>
    public class BasvuruBelgeParametresi : BaseEntity
    {
        public string BasvuruUid { get; set; }
        public int MKPMId { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }
        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        /// <summary>
        /// The limits are strings, so ordering them as text does not follow numeric order: ordinal
        /// comparison puts "10" before "9", because the first characters '1' and '9' decide it.
        /// </summary>
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
        public int DeneyTalimatlariId { get; set; }
        public string DeneyTalimatlariUid { get; set; }
        public string DeneyTalimatlari { get; set; }
        /// <summary>
        /// The three Column attributes store these properties under shorter OlcumMetotTeyidi names;
        /// renaming the property leaves the column unchanged, and removing an attribute makes the
        /// mapper look for a column named like the property. LaboratuvarBelgeParametresi maps the
        /// same property names to OlcumveMetotTeyidi columns, so copying by property name works
        /// between the classes but raw SQL must use each table's own names.
        /// </summary>
        [Column("OlcumMetotTeyidiId")]
        public int OlcumBelirsizligiveMetotTeyidiId { get; set; }
        [Column("OlcumMetotTeyidiUid")]
        public string OlcumBelirsizligiveMetotTeyidiUid { get; set; }
        [Column("OlcumMetotTeyidi")]
        public string OlcumBelirsizligiveMetotTeyidi { get; set; }
        public bool OnIslemli { get; set; }
        public bool Gorus { get; set; }
        public string MetotAciklama { get; set; }
        /// <summary>
        /// Declared on this class itself; LaboratuvarBelgeParametresi, its closest counterpart, has
        /// no such property.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// Both dates are non-nullable, so every row of this class stores a start and an end, with
    /// DateTime.MinValue in place of any date never assigned.
    /// </summary>
    public class BasvuruIsbirligiParametresi : BaseEntity
    {
        public string BasvuruUid { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public int IsbirligiTipiId { get; set; }
        public string IsbirligiTipi { get; set; }
        /// <summary>
        /// The free-text YurtDisi fields and the Laboratuvar triple below are independent
        /// properties; the type does not make them exclusive, so a row can carry both or neither.
        /// </summary>
        public string YurtDisiLaboratuvarAdi { get; set; }
        public string YurtDisiKpm { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public int MKPMId { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }
        public string MetotAciklama { get; set; }
    }
    /// <summary>
    /// A device row for a Basvuru: the start date is required by its type while the end date may be
    /// null.
    /// </summary>
    public class BasvuruLaboratuvarCihazi : BaseEntity
    {
        public string BasvuruUid { get; set; }
        public string Marka { get; set; }
        public string SeriNo { get; set; }
        public DateTime KullanimBaslangic { get; set; }
        public DateTime? KullanimBitis { get; set; }
    }
    /// <summary>
    /// The Table attribute stores this class in ZorunluYeterlikLabBilgisi rather than a table named
    /// after the class, so SQL written against the class name will not find it.
    /// </summary>
    [Table("ZorunluYeterlikLabBilgisi")]
    public class ZorunluYeterlikLaboratuvarBilgisi : BaseEntity
    {
        public string BasvuruUid { get; set; }
        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string AnalizKayitNumarasi { get; set; }
        public int IlId { get; set; }
        public string Il { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        public string MetotAciklama { get; set; }
    }
    /// <summary>
    /// Unlike its neighbours this class has no BasvuruUid and points straight at a laboratory;
    /// Dosya and DosyaYolu are separate strings that nothing here keeps consistent.
    /// </summary>
    public class ZorunluYeterlikTesti : BaseEntity
    {
        public DateTime YeterlikTestiTarihi { get; set; }
        public string YeterlikTestiNumarasi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string Dosya { get; set; }
        public string DosyaYolu { get; set; }
        public int StatuId { get; set; }
        public string Statu { get; set; }
    }
    /// <summary>
    /// Uses a KPM triple where the other parameter rows in this region use MKPM triples, so code
    /// sharing logic across them must map the names by hand.
    /// </summary>
    public class ZorunluYeterlikAtamasi : BaseEntity
    {
        public string BasvuruUid { get; set; }
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        public int KPMId { get; set; }
        public string KPMUid { get; set; }
        public string KPM { get; set; }
    }
    /// <summary>
    /// Beyond BaseEntity it stores only an end date and a number, with no property linking it to
    /// any other row shown here.
    /// </summary>
    public class ZorunluYeterlik : BaseEntity
    {
        public DateTime BitisTarihi { get; set; }
        public string AtamaNumarasi { get; set; }
    }
    #endregion
    #region BasvuruLaboratuvarDosyasi,BasvuruLaboratuvarPersoneli
    /// <summary>
    /// Same file-reference shape as LaboratuvarDosyasi, but owned by a Basvuru through BasvuruUid
    /// instead of by a laboratory triple.
    /// </summary>
    public class BasvuruLaboratuvarDosyasi : BaseEntity
    {
        public string BasvuruUid { get; set; }
        public int DosyaTuruId { get; set; }
        public string DosyaTuru { get; set; }
        public int DosyaId { get; set; }
        public string DosyaUid { get; set; }
        public string Dosya { get; set; }
    }
    /// <summary>
    /// Staff row owned by a Basvuru via BasvuruUid; the start date is required by its type while
    /// the leaving date stays null for someone still employed.
    /// </summary>
    public class BasvuruLaboratuvarPersoneli : BaseEntity
    {
        public string BasvuruUid { get; set; }
        public string Soyad { get; set; }
        public string Telefon { get; set; }
        public string DahiliNumara { get; set; }
        public string Email { get; set; }
        public string TCNo { get; set; }
        /// <summary>
        /// The Sertifikali flag and the Sertifikalar triple are set independently; nothing here
        /// requires a file reference when the flag is true.
        /// </summary>
        public bool Sertifikali { get; set; }
        public bool IrtibatKurulacakKisi { get; set; }
        public int SertifikalarId { get; set; }
        public string SertifikalarUid { get; set; }
        public string Sertifikalar { get; set; }
        public int EgitimlerId { get; set; }
        public string EgitimlerUid { get; set; }
        public string Egitimler { get; set; }
        public int SGKBelgeleriId { get; set; }
        public string SGKBelgeleriUid { get; set; }
        public string SGKBelgeleri { get; set; }
        public DateTime PersonelIseBaslangicTarihi { get; set; }
        public DateTime? PersonelIstenCikisTarihi { get; set; }
    }
    #endregion
    #region CezaBasvurusu,CezaBasvurusuPuani,CezaKonusu,CezaTuru
    /// <summary>
    /// Only the two complainant Uid properties carry Column attributes; their Id and text siblings
    /// keep their full property names as column names.
    /// </summary>
    public class CezaBasvurusu : BaseEntity
    {
        public string CezaIslemNumarasi { get; set; }
        public DateTime BasvuruTarihi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int KullaniciId { get; set; }
        public string KullaniciUid { get; set; }
        public string Kullanici { get; set; }
        public int SikayetiBildirenIlMudurluguId { get; set; }
        /// <summary>
        /// The property keeps its full name in code while the database column uses the shortened
        /// SikayetiBldrn form, so queries through the mapper use the property and raw SQL must use
        /// the column name.
        /// </summary>
        [Column("SikayetiBldrnIlMudurluguUid")]
        public string SikayetiBildirenIlMudurluguUid { get; set; }
        public string SikayetiBildirenIlMudurlugu { get; set; }
        public int SikayetiBildirenLaboratuvarId { get; set; }
        [Column("SikayetiBldrnLaboratuvarUid")]
        public string SikayetiBildirenLaboratuvarUid { get; set; }
        public string SikayetiBildirenLaboratuvar { get; set; }
        public int DenetimNumarasiId { get; set; }
        public string DenetimNumarasiUid { get; set; }
        public string DenetimNumarasi { get; set; }
        /// <summary>
        /// Stored, not computed: nothing in this class sums the Puan values of its
        /// CezaBasvurusuPuani rows, so whoever writes those rows also has to keep this total in
        /// step.
        /// </summary>
        public int ToplamPuan { get; set; }
    }
    /// <summary>
    /// One scored line of a CezaBasvurusu, linked both by integer id and by uid; either may be used
    /// to find the parent, so the two must agree.
    /// </summary>
    public class CezaBasvurusuPuani : BaseEntity
    {
        public int CezaBasvurusuId { get; set; }
        public string CezaBasvurusuUid { get; set; }
        public int CezaKonusuId { get; set; }
        public string CezaKonusuUid { get; set; }
        public string CezaKonusu { get; set; }
        public int CezaSonucuTuruId { get; set; }
        public string CezaSonucuTuru { get; set; }
        public int CezaPuaniId { get; set; }
        public string CezaPuaniUid { get; set; }
        /// <summary>
        /// Here CezaPuani is a string copy beside the integer Puan, whereas DenetimBulgusu stores
        /// CezaPuani as an int.
        /// </summary>
        public string CezaPuani { get; set; }
        public int Puan { get; set; }
    }
    /// <summary>
    /// Declares no members, so every field of this entity comes from BaseEntity.
    /// </summary>
    public class CezaKonusu : BaseEntity
    {
    }
    /// <summary>
    /// Each CezaTuru row pairs a CezaKonusu reference and a result type with an integer Puan.
    /// </summary>
    public class CezaTuru : BaseEntity
    {
        public int CezaSonucuTuruId { get; set; }
        public string CezaSonucuTuru { get; set; }
        public int CezaKonusuId { get; set; }
        public string CezaKonusuUid { get; set; }
        public string CezaKonusu { get; set; }
        public int Puan { get; set; }
    }
    #endregion
    #region Denetim,DenetimBulgusu,DenetimBulgusuDosyasi,DenetimKomisyonUyesi,DenetimSubesi
    /// <summary>
    /// YerindeIncelemeMi and DenetimMi are independent flags, each with its own reason pair, so a
    /// row may set both, one or neither.
    /// </summary>
    public class Denetim : BaseEntity
    {
        public string DenetimNumarasi { get; set; }
        public string BasvuruNumarasi { get; set; }
        public string BasvuruUid { get; set; }
        public int DosyaSorumlusuId { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string DosyaSorumlusu { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public string LaboratuvarIli { get; set; }
        public bool YerindeIncelemeMi { get; set; }
        public bool DenetimMi { get; set; }
        public int IncelemeNedeniId { get; set; }
        public string IncelemeNedeni { get; set; }
        public int DenetimNedeniId { get; set; }
        public string DenetimNedeni { get; set; }
        public int IlId { get; set; }
        public string Il { get; set; }
        public int IncelemeDenetimStatusuId { get; set; }
        public string IncelemeDenetimStatusu { get; set; }
        /// <summary>
        /// All four dates are non-nullable, so a Denetim row that has not started or finished still
        /// stores values for them, DateTime.MinValue if never assigned.
        /// </summary>
        public DateTime HedeflenenBaslangicTarihi { get; set; }
        public DateTime HedeflenenBitisTarihi { get; set; }
        public DateTime DenetimBaslangicTarihi { get; set; }
        public DateTime DenetimBitisTarihi { get; set; }
    }
    public class DenetimBulgusu : BaseEntity
    {
        /// <summary>
        /// Points at its Denetim by uid only, while DenetimBulgusuDosyasi points at this class by
        /// integer id only.
        /// </summary>
        public string DenetimUid { get; set; }
        public int BulguTipiId { get; set; }
        public string BulguTipi { get; set; }
        public int CezaTuruId { get; set; }
        public string CezaTuruUid { get; set; }
        public string CezaTuru { get; set; }
        public int CezaKonusuId { get; set; }
        public string CezaKonusuUid { get; set; }
        public string CezaKonusu { get; set; }
        public int CezaSonucuTuruId { get; set; }
        public string CezaSonucuTuru { get; set; }
        public int CezaPuani { get; set; }
    }
    /// <summary>
    /// A file path for a DenetimBulgusu, linked solely through the integer DenetimBulgusuId with no
    /// uid copy.
    /// </summary>
    public class DenetimBulgusuDosyasi : BaseEntity
    {
        public int DenetimBulgusuId { get; set; }
        public string Path { get; set; }
    }
    /// <summary>
    /// Links a member to both a Denetim and a DenetimSubesi; the Koordinator flag here is
    /// independent of the Koordinator flag on DenetimSubesi.
    /// </summary>
    public class DenetimKomisyonUyesi : BaseEntity
    {
        public int DenetimId { get; set; }
        public string DenetimUid { get; set; }
        public string DenetimNumarasi { get; set; }
        public int DenetimSubesiId { get; set; }
        public string DenetimSubesiUid { get; set; }
        public string DenetimSubesi { get; set; }
        public int KomisyonUyesiId { get; set; }
        public string KomisyonUyesiUid { get; set; }
        public string KomisyonUyesi { get; set; }
        public bool Koordinator { get; set; }
        public bool Onay { get; set; }
    }
    public class DenetimSubesi : BaseEntity
    {
        public int GrupId { get; set; }
        public string GrupUid { get; set; }
        public string GrupAdi { get; set; }
        public int DenetimId { get; set; }
        public string DenetimUid { get; set; }
        public string DenetimNumarasi { get; set; }
        public bool Koordinator { get; set; }
        /// <summary>
        /// A stored count; nothing here derives it from DenetimKomisyonUyesi rows, so adding or
        /// removing members does not change it by itself.
        /// </summary>
        public int UyeSayisi { get; set; }
    }
    #endregion
    #region DYSOnayi
    /// <summary>
    /// The Onaylanacak triple is not typed to any one entity, so what it points at has to be
    /// settled by the code that reads it together with OnayTipiId; Laboratuvar is held as text
    /// only.
    /// </summary>
    public class DYSOnayi : BaseEntity
    {
        public int OnayTipiId { get; set; }
        public string OnayTipi { get; set; }
        public int OnaylanacakId { get; set; }
        public string OnaylanacakUid { get; set; }
        public string OnaylanacakAdi { get; set; }
        public string BelgeNumarasi { get; set; }
        public string Laboratuvar { get; set; }
        public int DosyaSorumlusuId { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string DosyaSorumlusu { get; set; }
    }
    #endregion
    #region Grup,GrupKullanicilari,GrupRolleri
    public class Grup : BaseEntity
    {
        /// <summary>
        /// Non-nullable, so a group with no parent still stores a number, 0 unless set, in
        /// UstGrupId.
        /// </summary>
        public int UstGrupId { get; set; }
        public string UstGrupUid { get; set; }
        public string UstGrupAdi { get; set; }
        public string ActiveDirectoryId { get; set; }
        public bool IsSystem { get; set; }
    }
    /// <summary>
    /// A link row between a Grup and a Kullanici that also copies each side's ActiveDirectoryId; if
    /// the source row's value changes, these copies keep the old one until rewritten.
    /// </summary>
    public class GrupKullanicilari : BaseEntity
    {
        public int GrupId { get; set; }
        public string GrupUid { get; set; }
        public string Grup { get; set; }
        public string GrupActiveDirectoryId { get; set; }
        public int KullaniciId { get; set; }
        public string KullaniciUid { get; set; }
        public string Kullanici { get; set; }
        public string KullaniciActiveDirectoryId { get; set; }
        public bool IsSystem { get; set; }
    }
    /// <summary>
    /// Same link shape as GrupKullanicilari but between a Grup and a role, again copying the
    /// group's ActiveDirectoryId.
    /// </summary>
    public class GrupRolleri : BaseEntity
    {
        public int GrupId { get; set; }
        public string GrupUid { get; set; }
        public string Grup { get; set; }
        public string GrupActiveDirectoryId { get; set; }
        public int RolId { get; set; }
        public string RolUid { get; set; }
        public string Rol { get; set; }
    }
    #endregion
    #region Il

    /// <summary>
    /// Not derived from BaseEntity, so it declares its own integer Id; PlakaKodu and TelefonKodu
    /// are strings.
    /// </summary>
    public class Il
    {
        public int Id { get; set; }
        public string Ad { get; set; }
        public string PlakaKodu { get; set; }
        public string TelefonKodu { get; set; }
    }

    #endregion
    #region Kapsam
    /// <summary>
    /// Declares no members, so every field of this entity comes from BaseEntity.
    /// </summary>
    public class Kapsam : BaseEntity
    {
    }
    #endregion
    #region Kullanici
    public class Kullanici : BaseEntity
    {
        public string Soyad { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public string Departman { get; set; }
        public string Unvan { get; set; }
        public string ActiveDirectoryId { get; set; }
        /// <summary>
        /// FBSKullaniciId and KullaniciTeskilatId are decimals and IlId is a nullable long, while
        /// other classes hold IlId as a non-nullable int, so comparing or copying them needs a
        /// conversion and a null check.
        /// </summary>
        public decimal FBSKullaniciId { get; set; }
        public string KullaniciAdi { get; set; }
        public string TCNO { get; set; }
        public decimal KullaniciTeskilatId { get; set; }
        public long TesisId { get; set; }
        public long? IlId { get; set; }
    }
    #endregion
    #region Laboratuvar,LaboratuvarBelgeParametresi,LaboratuvarCihazi,LaboratuvarDosyasi,LaboratuvarIsbirligiParametresi
    /// <summary>
    /// BelgeBaslangicTarihi and BelgeBitisTarihi are nullable here, and the contact fields repeat
    /// the ones on Basvuru as separate columns, so the two copies do not update each other.
    /// </summary>
    public class Laboratuvar : BaseEntity
    {
        public string BasvuruNumarasi { get; set; }
        public DateTime? BelgeBaslangicTarihi { get; set; }
        public DateTime? BelgeBitisTarihi { get; set; }
        public int LaboratuvarTuruId { get; set; }
        public string LaboratuvarTuru { get; set; }
        public string AkreditasyonNumarasi { get; set; }
        public int AkreditasyonBelgeStatusuId { get; set; }
        public string AkreditasyonBelgeStatusu { get; set; }
        public int SonAkreditasyonIslemiId { get; set; }
        public string SonAkreditasyonIslemi { get; set; }
        public string AkreditasyonBelgeLinki { get; set; }
        public int DosyaSorumlusuId { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string DosyaSorumlusu { get; set; }
        public long TesisId { get; set; }
        public int IlId { get; set; }
        public string Il { get; set; }
        public int IlceId { get; set; }
        public string Ilce { get; set; }
        public string Adres { get; set; }
        public string PostaKodu { get; set; }
        public string Telefon { get; set; }
        public string Faks { get; set; }
        public string DahiliNumara { get; set; }
        public string Eposta { get; set; }
        public string WebAdresi { get; set; }
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        public string RefLabUid { get; set; }

    }
    /// <summary>
    /// Mirrors BasvuruBelgeParametresi with an added laboratory triple and nullable MKPM validity
    /// dates, but has no OnIslemli or IsDeleted property.
    /// </summary>
    public class LaboratuvarBelgeParametresi : BaseEntity
    {
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string BasvuruUid { get; set; }
        public int MKPMId { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }
        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
        public int DeneyTalimatlariId { get; set; }
        public string DeneyTalimatlariUid { get; set; }
        public string DeneyTalimatlari { get; set; }
        /// <summary>
        /// These attributes store the three properties under OlcumveMetotTeyidi names, which differ
        /// from the OlcumMetotTeyidi columns on BasvuruBelgeParametresi even though the property
        /// names match.
        /// </summary>
        [Column("OlcumveMetotTeyidiId")]
        public int OlcumBelirsizligiveMetotTeyidiId { get; set; }
        [Column("OlcumveMetotTeyidiUid")]
        public string OlcumBelirsizligiveMetotTeyidiUid { get; set; }
        [Column("OlcumveMetotTeyidi")]
        public string OlcumBelirsizligiveMetotTeyidi { get; set; }
        public bool Gorus { get; set; }
        public string MetotAciklama { get; set; }
        public DateTime? MKPMGecerlilikBaslangicTarihi { get; set; }
        public DateTime? MKPMGecerlilikBitisTarihi { get; set; }
    }
    /// <summary>
    /// Device row owned by a laboratory triple rather than a BasvuruUid; the end date is nullable.
    /// </summary>
    public class LaboratuvarCihazi : BaseEntity
    {
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string Marka { get; set; }
        public string SeriNo { get; set; }
        public DateTime KullanimBaslangic { get; set; }
        public DateTime? KullanimBitis { get; set; }
        public bool IrtibatKisisiMi { get; set; }
    }
    /// <summary>
    /// File reference owned by a laboratory; same Dosya fields as BasvuruLaboratuvarDosyasi.
    /// </summary>
    public class LaboratuvarDosyasi : BaseEntity
    {
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int DosyaTuruId { get; set; }
        public string DosyaTuru { get; set; }
        public int DosyaId { get; set; }
        public string DosyaUid { get; set; }
        public string Dosya { get; set; }
    }
    /// <summary>
    /// The Table attribute stores this class in LabIsbirligiParametresi, a name different from the
    /// class name.
    /// </summary>
    [Table("LabIsbirligiParametresi")]
    public class LaboratuvarIsbirligiParametresi : BaseEntity
    {
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string BasvuruUid { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public int IsbirligiTipiId { get; set; }
        public string IsbirligiTipi { get; set; }
        public string YurtDisiLaboratuvarAdi { get; set; }
        public string YurtDisiKpm { get; set; }
        /// <summary>
        /// This class holds two laboratory references, its own Laboratuvar triple and the
        /// IsBirligiLaboratuvar triple; a copy by matching property names from
        /// BasvuruIsbirligiParametresi would fill the Laboratuvar triple, not IsBirligiLaboratuvar.
        /// </summary>
        public int IsBirligiLaboratuvarId { get; set; }
        public string IsBirligiLaboratuvarUid { get; set; }
        public string IsBirligiLaboratuvar { get; set; }
        public int MKPMId { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public string MetotAciklama { get; set; }
        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
    }
    #endregion
}
