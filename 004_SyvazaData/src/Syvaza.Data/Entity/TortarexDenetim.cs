/*
 * Declares persisted record classes that derive from BaseEntity and hold only auto-properties,
 * with no methods, validation or computed values. References to other records are stored flat as
 * an int ...Id plus a string display value, usually with a string ...Uid between them, and nothing
 * in these classes keeps the three in step or refreshes the copied text when the referenced record
 * changes. Child rows such as EmisyonOlcumDegeri, EmisyonLaboratuvarPersoneli and ImisyonOlcumYeri
 * point at their parent through a plain string field (EmisyonUid, ImisyonUid, NumuneUid) rather
 * than a navigation property, so the parent's existence is not enforced here. A few properties
 * carry Column attributes so their database column names differ from their property names.
 */
using System;

namespace Syvaza.Data.Entity
{
    /// <summary>
    /// Audit record for an Emisyon or Imisyon measurement; each checked area (Kaynak, Tarih, Kisi,
    /// Cihaz, Parametre) repeats the same group of result Id/text, reason Id/text and free-text
    /// Aciklama, so adding an area means adding all five properties.
    /// </summary>
    public class DenetimEmisyonImisyon : BaseEntity
    {
        public string DenetimKayitNumarasi { get; set; }
        /// <summary>
        /// Non-nullable, so a record created without setting it holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime DenetimTarihi { get; set; }
        /// <summary>
        /// Int ids here are non-nullable value types, so an unset reference reads as 0, not null;
        /// callers that treat 0 as "none" rely on this default.
        /// </summary>
        public int DenetimiYapanLaboratuvarId { get; set; }
        public string DenetimiYapanLaboratuvarUid { get; set; }
        public string DenetimiYapanLaboratuvar { get; set; }
        public int OlcumYapilanTesisId { get; set; }
        public string OlcumYapilanTesisUid { get; set; }
        public string OlcumYapilanTesis { get; set; }
        public int DenetimSonucuId { get; set; }
        public string DenetimSonucu { get; set; }
        public int KurumTuruId { get; set; }
        public string KurumTuru { get; set; }
        public int OlumsuzlukKaynagiId { get; set; }
        public string OlumsuzlukKaynagi { get; set; }
        public int IlId { get; set; }
        public string Il { get; set; }
        /// <summary>
        /// When true, OlcumYapilmamaAciklama and the YapilmamaNedeni pair are the fields that carry
        /// the explanation; the class itself does not require them to be filled.
        /// </summary>
        public bool OlcumYapilmadiMi { get; set; }
        public string OlcumYapilmamaAciklama { get; set; }
        public int YapilmamaNedeniId { get; set; }
        public string YapilmamaNedeni { get; set; }
        public int DenetimTuruId { get; set; }
        public string DenetimTuru { get; set; }
        public int DenetimRaporuId { get; set; }
        public string DenetimRaporuUid { get; set; }
        public string DenetimRaporu { get; set; }
        public int IptalDosyasiId { get; set; }
        public string IptalDosyasiUid { get; set; }
        public string IptalDosyasi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int OlcumNumarasiId { get; set; }
        public string OlcumNumarasiUid { get; set; }
        public string OlcumNumarasi { get; set; }
        public int KaynakBilgisiSonucId { get; set; }
        public string KaynakBilgisiSonuc { get; set; }

        /// <summary>
        /// The Column attribute maps this property to the shorter KaynakUygunsuzlukNedeniId column
        /// for mappers that honor data annotations; renaming the property leaves the column name
        /// fixed, while removing the attribute makes the mapper expect a column named like the
        /// property.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("KaynakUygunsuzlukNedeniId")]
        public int KaynakBilgisiUygunsuzlukNedeniId { get; set; }

        /// <summary>
        /// Same mapping as the Id above: the text column drops "Bilgisi" from the property name.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("KaynakUygunsuzlukNedeni")]
        public string KaynakBilgisiUygunsuzlukNedeni { get; set; }
        public string KaynakBilgisiAciklama { get; set; }
        /// <summary>
        /// The Tarih group has no Column attributes, so its property names and column names match.
        /// </summary>
        public int TarihSonucId { get; set; }
        public string TarihSonuc { get; set; }
        public int TarihUygunsuzlukNedeniId { get; set; }
        public string TarihUygunsuzlukNedeni { get; set; }
        public string TarihAciklama { get; set; }
        public int KisiBilgisiSonucId { get; set; }
        public string KisiBilgisiSonuc { get; set; }

        /// <summary>
        /// Kisi fields follow the same shortened-column pattern as the Kaynak fields above, for
        /// both the Id and the text.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("KisiUygunsuzlukNedeniId")]
        public int KisiBilgisiUygunsuzlukNedeniId { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("KisiUygunsuzlukNedeni")]
        public string KisiBilgisiUygunsuzlukNedeni { get; set; }
        public string KisiBilgisiAciklama { get; set; }
        public int CihazBilgisiSonucId { get; set; }
        public string CihazBilgisiSonuc { get; set; }

        /// <summary>
        /// Cihaz Id and text also map to shortened column names; the Aciklama property after them
        /// does not.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("CihazUygunsuzlukNedeniId")]
        public int CihazBilgisiUygunsuzlukNedeniId { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("CihazUygunsuzlukNedeni")]
        public string CihazBilgisiUygunsuzlukNedeni { get; set; }
        public string CihazBilgisiAciklama { get; set; }
        public int ParametreSonucId { get; set; }
        public string ParametreSonuc { get; set; }
        /// <summary>
        /// Parametre fields carry no Column attributes, unlike the Kaynak, Kisi and Cihaz reason
        /// fields.
        /// </summary>
        public int ParametreUygunsuzlukNedeniId { get; set; }
        public string ParametreUygunsuzlukNedeni { get; set; }
        public string ParametreAciklama { get; set; }

    }
    /// <summary>
    /// One measured parameter value row for an Emisyon, tied to its parent only by the EmisyonUid
    /// string.
    /// </summary>
    public class EmisyonOlcumDegeri : BaseEntity
    {
        public string EmisyonUid { get; set; }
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
        /// <summary>
        /// Birim and DegerTuru store only an int Id and text, with no Uid, unlike the other
        /// references in this class.
        /// </summary>
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public int DegerTuruId { get; set; }
        public string DegerTuru { get; set; }
        public int KaynakId { get; set; }
        public string KaynakUid { get; set; }
        public string Kaynak { get; set; }
        /// <summary>
        /// All readings and OrtalamaDeger are strings; no parsing or averaging happens here, so
        /// OrtalamaDeger holds whatever the writer supplies and may disagree with Deger1 to Deger3.
        /// </summary>
        public string Deger1 { get; set; }
        public string Deger2 { get; set; }
        public string Deger3 { get; set; }
        public string OrtalamaDeger { get; set; }
        public string KaynakOlcumUid { get; set; }
        public string MetotAciklama { get; set; }

    }
    /// <summary>
    /// Source record tied to a Firma and a Tesis; both coordinates and every size or capacity
    /// figure are stored as strings, so unit and number format are not checked here.
    /// </summary>
    public class Kaynak : BaseEntity
    {
        public int FirmaId { get; set; }
        /// <summary>
        /// Firma and Tesis each carry a separate EntegrasyonId string alongside the int Id and Uid,
        /// which gives three distinct keys per reference.
        /// </summary>
        public string FirmaEntegrasyonId { get; set; }
        public string FirmaUid { get; set; }
        public string FirmaveTesis { get; set; }
        /// <summary>
        /// TesisId is a long while FirmaId and most other ids in this file are int; code that
        /// copies it into an int field can overflow for values above Int32.MaxValue.
        /// </summary>
        public long TesisId { get; set; }
        public string TesisEntegrasyonId { get; set; }
        public string TesisUid { get; set; }
        public string Tesis { get; set; }
        public string KaynakAdi { get; set; }
        public string CografiKoordinatX { get; set; }
        public string CografiKoordinatY { get; set; }
        public string IsilGucu { get; set; }
        public string BacaCapi { get; set; }
        public string YakitMiktari { get; set; }
        public string BacaYuksekligiCatidan { get; set; }
        public string BacaYuksekligiYerden { get; set; }
        public string BacaYuksekligiDirsekFan { get; set; }
    }
    /// <summary>
    /// Measurement location row for an Imisyon, linked through ImisyonUid; coordinates are kept as
    /// separate X and Y strings.
    /// </summary>
    public class ImisyonOlcumYeri : BaseEntity
    {
        public string ImisyonUid { get; set; }
        public string CografiKoordinatX { get; set; }
        public string CografiKoordinatY { get; set; }
        public string OlcumYeriNumarasi { get; set; }
    }
    /// <summary>
    /// Measurement row for an Imisyon that references a location by OlcumYeriId/OlcumYeriUid and
    /// also stores a single Koordinat string, so the coordinate copied here can differ from the X/Y
    /// values on the referenced location row.
    /// </summary>
    public class ImisyonOlcumBilgisi : BaseEntity
    {
        public string ImisyonUid { get; set; }
        public int OlcumYeriId { get; set; }
        public string OlcumYeriUid { get; set; }
        public string OlcumYeri { get; set; }
        public string Koordinat { get; set; }
        public string OlcumDegeri { get; set; }
        /// <summary>
        /// Both dates are non-nullable; nothing here checks that the end is not earlier than the
        /// start.
        /// </summary>
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
    }
    /// <summary>
    /// Log entry that names the logged row only by the KayitUid string, with LogTuru and IslemTuru
    /// kept as Id/text pairs.
    /// </summary>
    public class KayitLog : BaseEntity
    {
        public int LogTuruId { get; set; }
        public string LogTuru { get; set; }
        public int IslemTuruId { get; set; }
        public string IslemTuru { get; set; }
        public string KayitUid { get; set; }
    }
    /// <summary>
    /// Links a laboratory staff member to an Emisyon by EmisyonUid, copying the laboratory
    /// reference as well.
    /// </summary>
    public class EmisyonLaboratuvarPersoneli : BaseEntity
    {
        public string EmisyonUid { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        /// <summary>
        /// Tur is a bare int with no paired text field, so its meaning is fixed only by the code
        /// that reads and writes it.
        /// </summary>
        public int Tur { get; set; }
    }
    /// <summary>
    /// Same shape as EmisyonLaboratuvarPersoneli, with the staff reference replaced by a device
    /// reference; Tur again has no text field.
    /// </summary>
    public class EmisyonLaboratuvarCihazi : BaseEntity
    {
        public string EmisyonUid { get; set; }
        public int LaboratuvarCihaziId { get; set; }
        public string LaboratuvarCihaziUid { get; set; }
        public string LaboratuvarCihazi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int Tur { get; set; }
    }
    /// <summary>
    /// Assigns a Gorev to a person within a laboratory.
    /// </summary>
    public class LaboratuvarPersoneliGorevi : BaseEntity
    {
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        /// <summary>
        /// The person is referenced only by PersonelUid, with no int id or display text, unlike the
        /// laboratory and Gorev references beside it.
        /// </summary>
        public string PersonelUid { get; set; }
        public int GorevId { get; set; }
        public string Gorev { get; set; }
    }
    /// <summary>
    /// Parameter measured on site for a sample, with its Metot and LimitBirimi; Deger is a string
    /// and is not parsed here.
    /// </summary>
    public class NumuneYerindeBakilanParametre : BaseEntity
    {
        /// <summary>
        /// The YerindeBakilanParametre pair is a separate reference from the Parametre triple below
        /// it.
        /// </summary>
        public int YerindeBakilanParametreId { get; set; }
        public string YerindeBakilanParametreUid { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        public string Deger { get; set; }
        public string MetotAciklama { get; set; }
    }
    /// <summary>
    /// Parameter selected for a sample document, linked to its sample by NumuneUid and qualified by
    /// Mevzuat, Tablo, Kapsam, Metot and LimitBirimi references.
    /// </summary>
    public class NumuneBelgeParametresi : BaseEntity
    {
        public string NumuneUid { get; set; }
        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        /// <summary>
        /// Tablo has only a Uid and text, with no int id, unlike the other references in this
        /// class.
        /// </summary>
        public string TabloUid { get; set; }
        public string Tablo { get; set; }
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
        public string MetotAciklama { get; set; }
    }
    /// <summary>
    /// Sample header row keyed by NumuneUid, holding its Mevzuat/Tablo choice, where the sample was
    /// taken, its status, and many free-text descriptive fields.
    /// </summary>
    public class NumuneBilgisi : BaseEntity
    {
        public string NumuneUid { get; set; }
        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public string TabloUid { get; set; }
        public string Tablo { get; set; }
        public string AlindigiYer { get; set; }
        public string AlindigiNokta { get; set; }
        /// <summary>
        /// Latitude and longitude are strings, so format and range are not checked here.
        /// </summary>
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        public int NumuneAlinmaSekliId { get; set; }
        public string NumuneAlinmaSekli { get; set; }
        public int NumuneStatusuId { get; set; }
        public string NumuneStatusu { get; set; }
        /// <summary>
        /// Flag that pairs with NumuneYerindeBakilanParametre rows; the class does not tie the two
        /// together, so the flag and the presence of those rows can disagree.
        /// </summary>
        public bool YerindeBakilanParametrelerMi { get; set; }
        public string NumuneninMensei { get; set; }
        public string NumuneninKullanimAmaci { get; set; }
        public string GTIPNumarasi { get; set; }
        public string GemiAdi { get; set; }
        public string MuhurNumarasi { get; set; }
        public string NumuneninTemsilEttigiMiktar { get; set; }
        public string BirimKomur { get; set; }
        public string Ebat { get; set; }
        public string NumuneninMiktariveKabulDurumu { get; set; }
        public string MusteriAdi { get; set; }
        public int DigerParametreId { get; set; }
        public string DigerParametreUid { get; set; }
        public string DigerParametre { get; set; }
        public string AnalizLaboratuvarUid { get; set; }
        public int TabloLimitBirimiId { get; set; }
        public string TabloLimitBirimi { get; set; }
        public int LaboratuvarVarsayilanMetoduId { get; set; }

        /// <summary>
        /// Maps to the shortened LabVarsayilanMetoduUid column; the same mapping appears on
        /// LabTabloParametresi, so both tables use that column name.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("LabVarsayilanMetoduUid")]
        public string LaboratuvarVarsayilanMetoduUid { get; set; }
        public string LaboratuvarVarsayilanMetodu { get; set; }
        public string NumuneAlmaStandarti { get; set; }
        /// <summary>
        /// A plain string with no Id or Uid, so it links to an Emisyon record only by the value it
        /// holds.
        /// </summary>
        public string EmisyonSistemiKayitNo { get; set; }
    }
    /// <summary>
    /// Laboratory-level copy of a table parameter, referencing TabloParametresi through
    /// TabloParametresiId/Uid and adding Kapsam, Parametre, LimitBirimi and a default method.
    /// </summary>
    public class LabTabloParametresi : BaseEntity
    {
        public int TabloParametresiId { get; set; }
        public string TabloParametresiUid { get; set; }
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        /// <summary>
        /// Bilgi1 to Bilgi5 are untyped string slots with the same names as those on
        /// TabloParametresi; what each slot holds is decided by the code that fills them.
        /// </summary>
        public string Bilgi1 { get; set; }
        public string Bilgi2 { get; set; }
        public string Bilgi3 { get; set; }
        public string Bilgi4 { get; set; }
        public string Bilgi5 { get; set; }
        public int LaboratuvarVarsayilanMetoduId { get; set; }

        /// <summary>
        /// Same shortened column mapping as on NumuneBilgisi.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("LabVarsayilanMetoduUid")]
        public string LaboratuvarVarsayilanMetoduUid { get; set; }
        public string LaboratuvarVarsayilanMetodu { get; set; }
    }
    /// <summary>
    /// Pairs one Kullanici with one Parametre; nothing here prevents duplicate pairs.
    /// </summary>
    public class ParametreYetkiliKullanici : BaseEntity
    {
        public int KullaniciId { get; set; }
        public string KullaniciUid { get; set; }
        public string Kullanici { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
    }
    /// <summary>
    /// Table definition under a Mevzuat, holding a name and five free string slots.
    /// </summary>
    public class TabloParametresi : BaseEntity
    {
        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public string TabloAdi { get; set; }
        public string Bilgi1 { get; set; }
        public string Bilgi2 { get; set; }
        public string Bilgi3 { get; set; }
        public string Bilgi4 { get; set; }
        public string Bilgi5 { get; set; }
    }
    /// <summary>
    /// Cancellation application for a measurement record, with its own BasvuruNumarasi and date,
    /// the laboratory and KayitNumarasi it concerns, and status, type and reason Id/text pairs.
    /// </summary>
    public class OlcumKaydiIptalBasvurusu : BaseEntity
    {
        public string BasvuruNumarasi { get; set; }
        public DateTime BasvuruTarihi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int KayitNumarasiId { get; set; }
        public string KayitNumarasiUid { get; set; }
        public string KayitNumarasi { get; set; }
        public int IlMudurluguId { get; set; }
        public string IlMudurluguUid { get; set; }
        public string IlMudurlugu { get; set; }
        public int OlcumTuruId { get; set; }
        public string OlcumTuru { get; set; }
        public int IptalNedeniId { get; set; }
        public string IptalNedeni { get; set; }
        public int IptalTuruId { get; set; }
        public string IptalTuru { get; set; }
        public int IptalStatusuId { get; set; }
        public string IptalStatusu { get; set; }
        /// <summary>
        /// The requested new start and end dates are nullable and can be left empty.
        /// </summary>
        public DateTime? OlcumBaslangicTarihi { get; set; }
        public DateTime? OlcumBitisTarihi { get; set; }
        /// <summary>
        /// The previous start date is non-nullable, so it reads DateTime.MinValue when not set,
        /// while the previous end date below may be null.
        /// </summary>
        public DateTime EskiOlcumBaslangicTarihi { get; set; }
        public DateTime? EskiOlcumBitisTarihi { get; set; }

    }
    /// <summary>
    /// Header row for an Imisyon measurement; its child rows (ImisyonOlcumYeri,
    /// ImisyonOlcumBilgisi) refer to it through ImisyonUid.
    /// </summary>
    public class Imisyon : BaseEntity
    {
        public string KayitNumarasi { get; set; }
        public DateTime KayitOlusturmaTarihi { get; set; }
        public int OlcumNedeniId { get; set; }
        public string OlcumNedeni { get; set; }
        /// <summary>
        /// The status field is named EmisyonStatusu here as well, so it shares its naming with the
        /// Emisyon and GurultuTitresim headers.
        /// </summary>
        public int EmisyonStatusuId { get; set; }
        public string EmisyonStatusu { get; set; }
        public int OlcumYapilacakTesisId { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string TesisSorumlusuKimlikBilgisi { get; set; }
        /// <summary>
        /// When set, the firm details are entered as free text (FirmaAdi, FirmaAdresBilgisi,
        /// VergiNumarasi, VergiDairesi) rather than taken from the referenced Tesis; the class does
        /// not enforce either choice.
        /// </summary>
        public bool FBSdeYok { get; set; }
        public string FirmaAdi { get; set; }
        public string FirmaAdresBilgisi { get; set; }
        public string VergiNumarasi { get; set; }
        public string VergiDairesi { get; set; }
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public int IlMudurluguId { get; set; }
        public string IlMudurlugu { get; set; }
        /// <summary>
        /// Long, while OlcumYapilacakTesisId above is int; both are present and nothing here keeps
        /// them in agreement.
        /// </summary>
        public long TesisId { get; set; }
    }
    /// <summary>
    /// Stack-gas measurement run for an Emisyon, linked by EmisyonUid and tied to a Kaynak and an
    /// OlcumSirasi.
    /// </summary>
    public class EmisyonOlcumBilgisi : BaseEntity
    {
        public string EmisyonUid { get; set; }
        /// <summary>
        /// All gas readings are strings, so no unit conversion or range check happens in this
        /// class.
        /// </summary>
        public string GazSicakligi { get; set; }
        public string Oksijen { get; set; }
        public string Basinc { get; set; }
        public string Nem { get; set; }
        public string BacaGaziHizi { get; set; }
        public string BacaGaziDebisi { get; set; }
        public string YanmaVerimi { get; set; }
        public string NormalSartlardaBacaGaziDebisi { get; set; }
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int KaynakId { get; set; }
        public string KaynakUid { get; set; }
        public string Kaynak { get; set; }
        public int OlcumSirasiId { get; set; }
        public string OlcumSirasi { get; set; }

    }
    /// <summary>
    /// Source details for an Emisyon, including optional cooperating (IsBirlikci) and subcontracted
    /// (Taseron) laboratories, each with its own parameter, device and staff references.
    /// </summary>
    public class EmisyonKaynakBilgisi : BaseEntity
    {
        public string EmisyonUid { get; set; }
        public string CografiKoordinatX { get; set; }
        public string CografiKoordinatY { get; set; }
        public string IsilGucu { get; set; }
        public string YakitTuru { get; set; }
        public string BacaCapi { get; set; }
        public string BacaYuksekligiCatidan { get; set; }
        public string BacaYuksekligiYerden { get; set; }
        public string YakitMiktari { get; set; }
        /// <summary>
        /// These two flags mark whether the IsBirlikci and Taseron groups apply; the fields in
        /// those groups stay at 0 or null when unused, and nothing here enforces that link.
        /// </summary>
        public bool IsbirlikciLaboratuvarVarMi { get; set; }
        public bool TaseronLaboratuvarMi { get; set; }

        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }

        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }

        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int IsBirlikciParametreId { get; set; }
        public string IsBirlikciParametreUid { get; set; }
        public string IsBirlikciParametre { get; set; }

        public int IsBirlikciLaboratuvarCihaziId { get; set; }

        /// <summary>
        /// The Column attributes in the IsBirlikci group shorten "Laboratuvar" to "Lab" in the
        /// column name; the device Id and laboratory fields keep names that match their properties.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("IsBirlikciLabCihaziUid")]
        public string IsBirlikciLaboratuvarCihaziUid { get; set; }
        public string IsBirlikciLaboratuvarCihazi { get; set; }

        /// <summary>
        /// The IsBirlikci staff Id, Uid and text are all remapped, while in the Taseron group only
        /// the staff Uid is remapped.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("IsBirlikciLabPersoneliId")]
        public int IsBirlikciLaboratuvarPersoneliId { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IsBirlikciLabPersoneliUid")]
        public string IsBirlikciLaboratuvarPersoneliUid { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IsBirlikciLabPersoneli")]
        public string IsBirlikciLaboratuvarPersoneli { get; set; }
        public int IsBirlikciLaboratuvarId { get; set; }
        public string IsBirlikciLaboratuvarUid { get; set; }
        public string IsBirlikciLaboratuvar { get; set; }
        public int TaseronParametreId { get; set; }
        public string TaseronParametreUid { get; set; }
        public string TaseronParametre { get; set; }
        public int TaseronLaboratuvarCihaziId { get; set; }
        public string TaseronLaboratuvarCihaziUid { get; set; }
        public string TaseronLaboratuvarCihazi { get; set; }
        public int TaseronLaboratuvarPersoneliId { get; set; }

        /// <summary>
        /// Maps to TaseronLabPersoneliUid; the Taseron staff Id and text keep their property names
        /// as column names.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("TaseronLabPersoneliUid")]
        public string TaseronLaboratuvarPersoneliUid { get; set; }
        public string TaseronLaboratuvarPersoneli { get; set; }
        public int TaseronLaboratuvarId { get; set; }
        public string TaseronLaboratuvarUid { get; set; }
        public string TaseronLaboratuvar { get; set; }
        public int KaynakId { get; set; }
        public string KaynakUid { get; set; }
        public string Kaynak { get; set; }
        /// <summary>
        /// KaynakNumarasi is a separate string beside the KaynakId/Uid/text triple.
        /// </summary>
        public string KaynakNumarasi { get; set; }
        /// <summary>
        /// Whole-number duration; its unit is set by the code that writes it.
        /// </summary>
        public int ToplamOlcumSuresi { get; set; }

    }
    /// <summary>
    /// Header row for an Emisyon measurement; child rows (measurement values, run details, source
    /// details, staff, devices) refer to it through EmisyonUid.
    /// </summary>
    public class Emisyon : BaseEntity
    {
        public string KayitNumarasi { get; set; }
        /// <summary>
        /// SistemNumarasi is kept beside KayitNumarasi, so the record carries two separate number
        /// strings.
        /// </summary>
        public string SistemNumarasi { get; set; }
        public DateTime KayitOlusturmaTarihi { get; set; }
        public int EmisyonStatusuId { get; set; }
        public string EmisyonStatusu { get; set; }
        public int EmisyonGrubuId { get; set; }
        public string EmisyonGrubu { get; set; }
        public int OlcumNedeniId { get; set; }
        public string OlcumNedeni { get; set; }
        public string EmisyonTipi { get; set; }
        public int EmisyonTuruId { get; set; }
        public string EmisyonTuru { get; set; }
        public int OlcumYapilacakTesisId { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        /// <summary>
        /// MerkezLaboratuvar is stored as a Uid and text only, with no int id, beside the main
        /// laboratory triple.
        /// </summary>
        public string MerkezLaboratuvarUid { get; set; }
        public string MerkezLaboratuvar { get; set; }
        public string FirmaAdi { get; set; }
        public string FirmaAdresBilgisi { get; set; }
        public string TesisSorumlusuKimlikBilgisi { get; set; }
        public bool FBSdeYok { get; set; }
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public int IlMudurluguId { get; set; }
        public string IlMudurlugu { get; set; }
        public long TesisId { get; set; }

        /// <summary>
        /// The audit result is copied onto the header as an Id/text pair, the same fields that
        /// DenetimEmisyonImisyon holds.
        /// </summary>
        public int DenetimSonucuId { get; set; }
        public string DenetimSonucu { get; set; }

        /// <summary>
        /// Plain int counter with no paired text.
        /// </summary>
        public int CalismaHakki { get; set; }
    }

    /// <summary>
    /// Noise/vibration measurement run, linked to its parent through the field named EmisyonUid.
    /// </summary>
    public class GurultuTitresimOlcumBilgisi : BaseEntity
    {
        public string EmisyonUid { get; set; }
        /// <summary>
        /// Dates are nullable here, unlike the non-nullable run dates on EmisyonOlcumBilgisi.
        /// </summary>
        public DateTime? OlcumBaslangicTarihi { get; set; }
        public DateTime? OlcumBitisTarihi { get; set; }
        public int KaynakId { get; set; }
        public string KaynakUid { get; set; }
        public string Kaynak { get; set; }
        public int OlcumTuruId { get; set; }
        public string OlcumTuru { get; set; }
        public int OlcumSirasiId { get; set; }
        public string OlcumSirasi { get; set; }
    }
    /// <summary>
    /// Location row for a noise/vibration record, with coordinates as strings and an OlcumYeri
    /// Id/text pair without a Uid.
    /// </summary>
    public class GurultuTitresimKaynakBilgisi : BaseEntity
    {
        public string EmisyonUid { get; set; }
        public string KoordinatX { get; set; }
        public string KoordinatY { get; set; }
        public int OlcumYeriId { get; set; }
        public string OlcumYeri { get; set; }
    }
    /// <summary>
    /// Header row for a noise/vibration measurement, following the same header fields as Emisyon
    /// and Imisyon plus OlcumTuru and OlcumKapsami pairs.
    /// </summary>
    public class GurultuTitresim : BaseEntity
    {
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public string KayitNumarasi { get; set; }
        public DateTime KayitOlusturmaTarihi { get; set; }
        public bool FBSdeYok { get; set; }
        public string FirmaAdi { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        /// <summary>
        /// Named FirmaAdresBilgileri here, while Emisyon and Imisyon use FirmaAdresBilgisi, so code
        /// that copies firm data between headers must map the names by hand.
        /// </summary>
        public string FirmaAdresBilgileri { get; set; }
        public string TesisSorumlusuKimlikBilgisi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int OlcumYapilacakTesisId { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public int OlcumTuruId { get; set; }
        public string OlcumTuru { get; set; }
        public int OlcumKapsamiId { get; set; }
        public string OlcumKapsami { get; set; }
        public int OlcumNedeniId { get; set; }
        public string OlcumNedeni { get; set; }
        public int EmisyonStatusuId { get; set; }
        public string EmisyonStatusu { get; set; }
        public int IlMudurluguId { get; set; }
        public string IlMudurlugu { get; set; }
        /// <summary>
        /// Long, like TesisId on the other header classes, while OlcumYapilacakTesisId stays int.
        /// </summary>
        public long TesisId { get; set; }

    }
}
