namespace Syvaza.Business.Integration.TemelServis {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class birimGuncelleParametre : baseParameter {
        
        private string antetBilgisiField;
        
        private string birimAdiField;
        
        private string birimKisaAdiField;
        
        private temelServisBirimGorunurlukTipiEnum gorunurlukTipiField;
        
        private bool gorunurlukTipiFieldSpecified;
        
        private string haberlesmeKoduField;
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string kurumKimlikKoduField;
        
        private long postaBirimIdField;
        
        private bool postaBirimIdFieldSpecified;
        
        private long remoteIdField;
        
        private bool remoteIdFieldSpecified;
        
        private bool standartDosyaPlaninaGoreField;
        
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class tuzelKisiIletisimBilgileriTanimlaParameter : baseParameter {
        
        private string adresField;
        
        private string cepTelefonuField;
        
        private string evTelefonuField;
        
        private string nviIlKodField;
        
        private string nviIlceKodField;
        
        private long remoteIdField;
        
        private bool remoteIdFieldSpecified;
        
        private long tuzelKisiIdField;
        
        private bool tuzelKisiIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cepTelefonu {
            get {
                return this.cepTelefonuField;
            }
            set {
                this.cepTelefonuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string evTelefonu {
            get {
                return this.evTelefonuField;
            }
            set {
                this.evTelefonuField = value;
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
        public long tuzelKisiId {
            get {
                return this.tuzelKisiIdField;
            }
            set {
                this.tuzelKisiIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tuzelKisiIdSpecified {
            get {
                return this.tuzelKisiIdFieldSpecified;
            }
            set {
                this.tuzelKisiIdFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kullaniciBirimGorevGuncelleParametre : baseParameter {
        
        private long gorevIdField;
        
        private bool gorevIdFieldSpecified;
        
        private long kullaniciBirimIdField;
        
        private bool kullaniciBirimIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long gorevId {
            get {
                return this.gorevIdField;
            }
            set {
                this.gorevIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gorevIdSpecified {
            get {
                return this.gorevIdFieldSpecified;
            }
            set {
                this.gorevIdFieldSpecified = value;
            }
        }
        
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kullaniciBirimGuncelleParametre : baseParameter {
        
        private System.DateTime baslangicTarihiField;
        
        private bool baslangicTarihiFieldSpecified;
        
        private temelServisKullaniciBirimBagTipiEnum birimBagTipiField;
        
        private bool birimBagTipiFieldSpecified;
        
        private long birimIdField;
        
        private bool birimIdFieldSpecified;
        
        private System.DateTime bitisTarihiField;
        
        private bool bitisTarihiFieldSpecified;
        
        private long erisimTcKimlikNoField;
        
        private bool erisimTcKimlikNoFieldSpecified;
        
        private string gorevDegerKodField;
        
        private long gorevIdField;
        
        private bool gorevIdFieldSpecified;
        
        private webServisGuvenlikKoduEnum guvenlikKoduField;
        
        private bool guvenlikKoduFieldSpecified;
        
        private long kullaniciIdField;
        
        private bool kullaniciIdFieldSpecified;
        
        private long remoteBirimIdField;
        
        private bool remoteBirimIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime baslangicTarihi {
            get {
                return this.baslangicTarihiField;
            }
            set {
                this.baslangicTarihiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baslangicTarihiSpecified {
            get {
                return this.baslangicTarihiFieldSpecified;
            }
            set {
                this.baslangicTarihiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public temelServisKullaniciBirimBagTipiEnum birimBagTipi {
            get {
                return this.birimBagTipiField;
            }
            set {
                this.birimBagTipiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool birimBagTipiSpecified {
            get {
                return this.birimBagTipiFieldSpecified;
            }
            set {
                this.birimBagTipiFieldSpecified = value;
            }
        }
        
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
        public System.DateTime bitisTarihi {
            get {
                return this.bitisTarihiField;
            }
            set {
                this.bitisTarihiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bitisTarihiSpecified {
            get {
                return this.bitisTarihiFieldSpecified;
            }
            set {
                this.bitisTarihiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long erisimTcKimlikNo {
            get {
                return this.erisimTcKimlikNoField;
            }
            set {
                this.erisimTcKimlikNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool erisimTcKimlikNoSpecified {
            get {
                return this.erisimTcKimlikNoFieldSpecified;
            }
            set {
                this.erisimTcKimlikNoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gorevDegerKod {
            get {
                return this.gorevDegerKodField;
            }
            set {
                this.gorevDegerKodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long gorevId {
            get {
                return this.gorevIdField;
            }
            set {
                this.gorevIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gorevIdSpecified {
            get {
                return this.gorevIdFieldSpecified;
            }
            set {
                this.gorevIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public webServisGuvenlikKoduEnum guvenlikKodu {
            get {
                return this.guvenlikKoduField;
            }
            set {
                this.guvenlikKoduField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guvenlikKoduSpecified {
            get {
                return this.guvenlikKoduFieldSpecified;
            }
            set {
                this.guvenlikKoduFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kullaniciId {
            get {
                return this.kullaniciIdField;
            }
            set {
                this.kullaniciIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kullaniciIdSpecified {
            get {
                return this.kullaniciIdFieldSpecified;
            }
            set {
                this.kullaniciIdFieldSpecified = value;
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
    public partial class tuzelKisiTanimlaParametre : baseParameter {
        
        private string adiField;
        
        private bool kepKullaniyorField;
        
        private string kisaAdiField;
        
        private long remoteIdField;
        
        private bool remoteIdFieldSpecified;
        
        private temelServisKodluDeger tuzelKisiTipiField;
        
        private string vergiKimlikNoField;
        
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
        public bool kepKullaniyor {
            get {
                return this.kepKullaniyorField;
            }
            set {
                this.kepKullaniyorField = value;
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
        public temelServisKodluDeger tuzelKisiTipi {
            get {
                return this.tuzelKisiTipiField;
            }
            set {
                this.tuzelKisiTipiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergiKimlikNo {
            get {
                return this.vergiKimlikNoField;
            }
            set {
                this.vergiKimlikNoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kullaniciBirimRolEklemeParametre : baseParameter {
        
        private long kullaniciBirimIdField;
        
        private bool kullaniciBirimIdFieldSpecified;
        
        private long remoteKullaniciBirimIdField;
        
        private bool remoteKullaniciBirimIdFieldSpecified;
        
        private long rolIdField;
        
        private bool rolIdFieldSpecified;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long rolId {
            get {
                return this.rolIdField;
            }
            set {
                this.rolIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rolIdSpecified {
            get {
                return this.rolIdFieldSpecified;
            }
            set {
                this.rolIdFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kullaniciBirimEkleParametre : baseParameter {
        
        private System.DateTime baslangicTarihiField;
        
        private bool baslangicTarihiFieldSpecified;
        
        private temelServisKullaniciBirimBagTipiEnum birimBagTipiField;
        
        private bool birimBagTipiFieldSpecified;
        
        private long birimIdField;
        
        private bool birimIdFieldSpecified;
        
        private System.DateTime bitisTarihiField;
        
        private bool bitisTarihiFieldSpecified;
        
        private long erisimTcKimlikNoField;
        
        private bool erisimTcKimlikNoFieldSpecified;
        
        private string gorevDegerKodField;
        
        private long gorevIdField;
        
        private bool gorevIdFieldSpecified;
        
        private webServisGuvenlikKoduEnum guvenlikKoduField;
        
        private bool guvenlikKoduFieldSpecified;
        
        private long kullaniciIdField;
        
        private bool kullaniciIdFieldSpecified;
        
        private long remoteBirimIdField;
        
        private bool remoteBirimIdFieldSpecified;
        
        private string rolIdListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime baslangicTarihi {
            get {
                return this.baslangicTarihiField;
            }
            set {
                this.baslangicTarihiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baslangicTarihiSpecified {
            get {
                return this.baslangicTarihiFieldSpecified;
            }
            set {
                this.baslangicTarihiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public temelServisKullaniciBirimBagTipiEnum birimBagTipi {
            get {
                return this.birimBagTipiField;
            }
            set {
                this.birimBagTipiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool birimBagTipiSpecified {
            get {
                return this.birimBagTipiFieldSpecified;
            }
            set {
                this.birimBagTipiFieldSpecified = value;
            }
        }
        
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
        public System.DateTime bitisTarihi {
            get {
                return this.bitisTarihiField;
            }
            set {
                this.bitisTarihiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bitisTarihiSpecified {
            get {
                return this.bitisTarihiFieldSpecified;
            }
            set {
                this.bitisTarihiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long erisimTcKimlikNo {
            get {
                return this.erisimTcKimlikNoField;
            }
            set {
                this.erisimTcKimlikNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool erisimTcKimlikNoSpecified {
            get {
                return this.erisimTcKimlikNoFieldSpecified;
            }
            set {
                this.erisimTcKimlikNoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gorevDegerKod {
            get {
                return this.gorevDegerKodField;
            }
            set {
                this.gorevDegerKodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long gorevId {
            get {
                return this.gorevIdField;
            }
            set {
                this.gorevIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gorevIdSpecified {
            get {
                return this.gorevIdFieldSpecified;
            }
            set {
                this.gorevIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public webServisGuvenlikKoduEnum guvenlikKodu {
            get {
                return this.guvenlikKoduField;
            }
            set {
                this.guvenlikKoduField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guvenlikKoduSpecified {
            get {
                return this.guvenlikKoduFieldSpecified;
            }
            set {
                this.guvenlikKoduFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kullaniciId {
            get {
                return this.kullaniciIdField;
            }
            set {
                this.kullaniciIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kullaniciIdSpecified {
            get {
                return this.kullaniciIdFieldSpecified;
            }
            set {
                this.kullaniciIdFieldSpecified = value;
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
        public string rolIdList {
            get {
                return this.rolIdListField;
            }
            set {
                this.rolIdListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class vekaletIptalEtmeParametre : baseParameter {
        
        private string iptalNedeniField;
        
        private long vekaletIdField;
        
        private bool vekaletIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string iptalNedeni {
            get {
                return this.iptalNedeniField;
            }
            set {
                this.iptalNedeniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long vekaletId {
            get {
                return this.vekaletIdField;
            }
            set {
                this.vekaletIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vekaletIdSpecified {
            get {
                return this.vekaletIdFieldSpecified;
            }
            set {
                this.vekaletIdFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kodluDegerGuncelleParametre : baseParameter {
        
        private string adiField;
        
        private string degerKodField;
        
        private string etiketField;
        
        private string kisaAdiField;
        
        private long kodIdField;
        
        private bool kodIdFieldSpecified;
        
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
}
