#pragma warning disable 1591

namespace Syvaza.Business.Integration.TemelServis {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class gercekKisiGuncelleParametre : baseParameter {
        
        private string adiField;
        
        private long guncellenecekTcKimlikNoField;
        
        private bool guncellenecekTcKimlikNoFieldSpecified;
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string soyAdiField;
        
        private long tcKimlikNoField;
        
        private bool tcKimlikNoFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adi {
            get {
                return this.adiField;
            }
            set {
                this.adiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long guncellenecekTcKimlikNo {
            get {
                return this.guncellenecekTcKimlikNoField;
            }
            set {
                this.guncellenecekTcKimlikNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guncellenecekTcKimlikNoSpecified {
            get {
                return this.guncellenecekTcKimlikNoFieldSpecified;
            }
            set {
                this.guncellenecekTcKimlikNoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyAdi {
            get {
                return this.soyAdiField;
            }
            set {
                this.soyAdiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long tcKimlikNo {
            get {
                return this.tcKimlikNoField;
            }
            set {
                this.tcKimlikNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tcKimlikNoSpecified {
            get {
                return this.tcKimlikNoFieldSpecified;
            }
            set {
                this.tcKimlikNoFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class ustBirimDegistirParametre : baseParameter {
        
        private long birimIdField;
        
        private bool birimIdFieldSpecified;
        
        private long remoteBirimIdField;
        
        private bool remoteBirimIdFieldSpecified;
        
        private long remoteUstBirimIdField;
        
        private bool remoteUstBirimIdFieldSpecified;
        
        private long ustBirimIdField;
        
        private bool ustBirimIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long birimId {
            get {
                return this.birimIdField;
            }
            set {
                this.birimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool birimIdSpecified {
            get {
                return this.birimIdFieldSpecified;
            }
            set {
                this.birimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long remoteBirimId {
            get {
                return this.remoteBirimIdField;
            }
            set {
                this.remoteBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remoteBirimIdSpecified {
            get {
                return this.remoteBirimIdFieldSpecified;
            }
            set {
                this.remoteBirimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long remoteUstBirimId {
            get {
                return this.remoteUstBirimIdField;
            }
            set {
                this.remoteUstBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remoteUstBirimIdSpecified {
            get {
                return this.remoteUstBirimIdFieldSpecified;
            }
            set {
                this.remoteUstBirimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ustBirimId {
            get {
                return this.ustBirimIdField;
            }
            set {
                this.ustBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ustBirimIdSpecified {
            get {
                return this.ustBirimIdFieldSpecified;
            }
            set {
                this.ustBirimIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kodluDegerAktifYapmaParametre : baseParameter {
        
        private string degerKodField;
        
        private long kodIdField;
        
        private bool kodIdFieldSpecified;
        
        private temelServisKodluDegerKodTipiEnum kodTipiField;
        
        private bool kodTipiFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string degerKod {
            get {
                return this.degerKodField;
            }
            set {
                this.degerKodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kodId {
            get {
                return this.kodIdField;
            }
            set {
                this.kodIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kodIdSpecified {
            get {
                return this.kodIdFieldSpecified;
            }
            set {
                this.kodIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public temelServisKodluDegerKodTipiEnum kodTipi {
            get {
                return this.kodTipiField;
            }
            set {
                this.kodTipiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kodTipiSpecified {
            get {
                return this.kodTipiFieldSpecified;
            }
            set {
                this.kodTipiFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class birimSilParametre : baseParameter {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class birimAktifYapParametre : baseParameter {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private long remoteBirimIdField;
        
        private bool remoteBirimIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long remoteBirimId {
            get {
                return this.remoteBirimIdField;
            }
            set {
                this.remoteBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remoteBirimIdSpecified {
            get {
                return this.remoteBirimIdFieldSpecified;
            }
            set {
                this.remoteBirimIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class birimEkleParametre : baseParameter {
        
        private string antetBilgisiField;
        
        private temelServisDurumEnum belgenetKullaniyorField;
        
        private bool belgenetKullaniyorFieldSpecified;
        
        private string birimAdiField;
        
        private string birimKisaAdiField;
        
        private temelServisBirimGorunurlukTipiEnum gorunurlukTipiField;
        
        private bool gorunurlukTipiFieldSpecified;
        
        private string haberlesmeKoduField;
        
        private string kurumKimlikKoduField;
        
        private long postaBirimIdField;
        
        private bool postaBirimIdFieldSpecified;
        
        private long remoteIdField;
        
        private bool remoteIdFieldSpecified;
        
        private bool standartDosyaPlaninaGoreField;
        
        private long ustBirimIdField;
        
        private bool ustBirimIdFieldSpecified;
        
        private long ustBirimRemoteIdField;
        
        private bool ustBirimRemoteIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antetBilgisi {
            get {
                return this.antetBilgisiField;
            }
            set {
                this.antetBilgisiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public temelServisDurumEnum belgenetKullaniyor {
            get {
                return this.belgenetKullaniyorField;
            }
            set {
                this.belgenetKullaniyorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool belgenetKullaniyorSpecified {
            get {
                return this.belgenetKullaniyorFieldSpecified;
            }
            set {
                this.belgenetKullaniyorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string birimAdi {
            get {
                return this.birimAdiField;
            }
            set {
                this.birimAdiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string birimKisaAdi {
            get {
                return this.birimKisaAdiField;
            }
            set {
                this.birimKisaAdiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public temelServisBirimGorunurlukTipiEnum gorunurlukTipi {
            get {
                return this.gorunurlukTipiField;
            }
            set {
                this.gorunurlukTipiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gorunurlukTipiSpecified {
            get {
                return this.gorunurlukTipiFieldSpecified;
            }
            set {
                this.gorunurlukTipiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string haberlesmeKodu {
            get {
                return this.haberlesmeKoduField;
            }
            set {
                this.haberlesmeKoduField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurumKimlikKodu {
            get {
                return this.kurumKimlikKoduField;
            }
            set {
                this.kurumKimlikKoduField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long postaBirimId {
            get {
                return this.postaBirimIdField;
            }
            set {
                this.postaBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postaBirimIdSpecified {
            get {
                return this.postaBirimIdFieldSpecified;
            }
            set {
                this.postaBirimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long remoteId {
            get {
                return this.remoteIdField;
            }
            set {
                this.remoteIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remoteIdSpecified {
            get {
                return this.remoteIdFieldSpecified;
            }
            set {
                this.remoteIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool standartDosyaPlaninaGore {
            get {
                return this.standartDosyaPlaninaGoreField;
            }
            set {
                this.standartDosyaPlaninaGoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ustBirimId {
            get {
                return this.ustBirimIdField;
            }
            set {
                this.ustBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ustBirimIdSpecified {
            get {
                return this.ustBirimIdFieldSpecified;
            }
            set {
                this.ustBirimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ustBirimRemoteId {
            get {
                return this.ustBirimRemoteIdField;
            }
            set {
                this.ustBirimRemoteIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ustBirimRemoteIdSpecified {
            get {
                return this.ustBirimRemoteIdFieldSpecified;
            }
            set {
                this.ustBirimRemoteIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class vekaletVermeParametre : baseParameter {
        
        private long alanKullaniciBirimIdField;
        
        private bool alanKullaniciBirimIdFieldSpecified;
        
        private System.DateTime baslangicTarihField;
        
        private bool baslangicTarihFieldSpecified;
        
        private System.DateTime bitisTarihField;
        
        private bool bitisTarihFieldSpecified;
        
        private temelServiceEvrakDevirSekli evrakDevirSekliField;
        
        private bool evrakDevirSekliFieldSpecified;
        
        private long onaylayacakKullaniciBirimIdField;
        
        private bool onaylayacakKullaniciBirimIdFieldSpecified;
        
        private long verenKullaniciBirimIdField;
        
        private bool verenKullaniciBirimIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long alanKullaniciBirimId {
            get {
                return this.alanKullaniciBirimIdField;
            }
            set {
                this.alanKullaniciBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alanKullaniciBirimIdSpecified {
            get {
                return this.alanKullaniciBirimIdFieldSpecified;
            }
            set {
                this.alanKullaniciBirimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime baslangicTarih {
            get {
                return this.baslangicTarihField;
            }
            set {
                this.baslangicTarihField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baslangicTarihSpecified {
            get {
                return this.baslangicTarihFieldSpecified;
            }
            set {
                this.baslangicTarihFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bitisTarih {
            get {
                return this.bitisTarihField;
            }
            set {
                this.bitisTarihField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bitisTarihSpecified {
            get {
                return this.bitisTarihFieldSpecified;
            }
            set {
                this.bitisTarihFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public temelServiceEvrakDevirSekli evrakDevirSekli {
            get {
                return this.evrakDevirSekliField;
            }
            set {
                this.evrakDevirSekliField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakDevirSekliSpecified {
            get {
                return this.evrakDevirSekliFieldSpecified;
            }
            set {
                this.evrakDevirSekliFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long onaylayacakKullaniciBirimId {
            get {
                return this.onaylayacakKullaniciBirimIdField;
            }
            set {
                this.onaylayacakKullaniciBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onaylayacakKullaniciBirimIdSpecified {
            get {
                return this.onaylayacakKullaniciBirimIdFieldSpecified;
            }
            set {
                this.onaylayacakKullaniciBirimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long verenKullaniciBirimId {
            get {
                return this.verenKullaniciBirimIdField;
            }
            set {
                this.verenKullaniciBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verenKullaniciBirimIdSpecified {
            get {
                return this.verenKullaniciBirimIdFieldSpecified;
            }
            set {
                this.verenKullaniciBirimIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kullaniciBirimPasifYapmaParametre : baseParameter {
        
        private long kullaniciBirimIdField;
        
        private bool kullaniciBirimIdFieldSpecified;
        
        private long remoteKullaniciBirimIdField;
        
        private bool remoteKullaniciBirimIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kullaniciBirimId {
            get {
                return this.kullaniciBirimIdField;
            }
            set {
                this.kullaniciBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kullaniciBirimIdSpecified {
            get {
                return this.kullaniciBirimIdFieldSpecified;
            }
            set {
                this.kullaniciBirimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long remoteKullaniciBirimId {
            get {
                return this.remoteKullaniciBirimIdField;
            }
            set {
                this.remoteKullaniciBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remoteKullaniciBirimIdSpecified {
            get {
                return this.remoteKullaniciBirimIdFieldSpecified;
            }
            set {
                this.remoteKullaniciBirimIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kodluDegerEkleParametre : baseParameter {
        
        private string adiField;
        
        private string degerKodField;
        
        private string etiketField;
        
        private string kisaAdiField;
        
        private temelServisKodluDegerKodTipiEnum kodTipiField;
        
        private bool kodTipiFieldSpecified;
        
        private short siraField;
        
        private bool siraFieldSpecified;
        
        private long ustIdField;
        
        private bool ustIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adi {
            get {
                return this.adiField;
            }
            set {
                this.adiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string degerKod {
            get {
                return this.degerKodField;
            }
            set {
                this.degerKodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string etiket {
            get {
                return this.etiketField;
            }
            set {
                this.etiketField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kisaAdi {
            get {
                return this.kisaAdiField;
            }
            set {
                this.kisaAdiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public temelServisKodluDegerKodTipiEnum kodTipi {
            get {
                return this.kodTipiField;
            }
            set {
                this.kodTipiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kodTipiSpecified {
            get {
                return this.kodTipiFieldSpecified;
            }
            set {
                this.kodTipiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short sira {
            get {
                return this.siraField;
            }
            set {
                this.siraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool siraSpecified {
            get {
                return this.siraFieldSpecified;
            }
            set {
                this.siraFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ustId {
            get {
                return this.ustIdField;
            }
            set {
                this.ustIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ustIdSpecified {
            get {
                return this.ustIdFieldSpecified;
            }
            set {
                this.ustIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kullaniciBirimAktifYapmaParametre : baseParameter {
        
        private long kullaniciBirimIdField;
        
        private bool kullaniciBirimIdFieldSpecified;
        
        private long remoteKullaniciBirimIdField;
        
        private bool remoteKullaniciBirimIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kullaniciBirimId {
            get {
                return this.kullaniciBirimIdField;
            }
            set {
                this.kullaniciBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kullaniciBirimIdSpecified {
            get {
                return this.kullaniciBirimIdFieldSpecified;
            }
            set {
                this.kullaniciBirimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long remoteKullaniciBirimId {
            get {
                return this.remoteKullaniciBirimIdField;
            }
            set {
                this.remoteKullaniciBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remoteKullaniciBirimIdSpecified {
            get {
                return this.remoteKullaniciBirimIdFieldSpecified;
            }
            set {
                this.remoteKullaniciBirimIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class birimIletisimBilgisiTanimliParametre : baseParameter {
        
        private long birimIdField;
        
        private bool birimIdFieldSpecified;
        
        private string faksNoField;
        
        private string mobilNoField;
        
        private string nviIlKodField;
        
        private string nviIlceKodField;
        
        private long remoteBirimIdField;
        
        private bool remoteBirimIdFieldSpecified;
        
        private string satir1Field;
        
        private string satir2Field;
        
        private string satir3Field;
        
        private string telefonNoField;
        
        private string telefonNoIsField;
        
        private string ePostaAdresiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long birimId {
            get {
                return this.birimIdField;
            }
            set {
                this.birimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool birimIdSpecified {
            get {
                return this.birimIdFieldSpecified;
            }
            set {
                this.birimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string faksNo {
            get {
                return this.faksNoField;
            }
            set {
                this.faksNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mobilNo {
            get {
                return this.mobilNoField;
            }
            set {
                this.mobilNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nviIlKod {
            get {
                return this.nviIlKodField;
            }
            set {
                this.nviIlKodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nviIlceKod {
            get {
                return this.nviIlceKodField;
            }
            set {
                this.nviIlceKodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long remoteBirimId {
            get {
                return this.remoteBirimIdField;
            }
            set {
                this.remoteBirimIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remoteBirimIdSpecified {
            get {
                return this.remoteBirimIdFieldSpecified;
            }
            set {
                this.remoteBirimIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satir1 {
            get {
                return this.satir1Field;
            }
            set {
                this.satir1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satir2 {
            get {
                return this.satir2Field;
            }
            set {
                this.satir2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satir3 {
            get {
                return this.satir3Field;
            }
            set {
                this.satir3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telefonNo {
            get {
                return this.telefonNoField;
            }
            set {
                this.telefonNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telefonNoIs {
            get {
                return this.telefonNoIsField;
            }
            set {
                this.telefonNoIsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ePostaAdresi {
            get {
                return this.ePostaAdresiField;
            }
            set {
                this.ePostaAdresiField = value;
            }
        }
    }
}

#pragma warning restore 1591
