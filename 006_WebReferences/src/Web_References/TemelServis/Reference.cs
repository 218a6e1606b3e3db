namespace Syvaza.Business.Integration.TemelServis {
    using System.CodeDom.Compiler;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public class kullaniciSorgulaParametre : sorgulaParametre {
        
        private string adiField;
        
        private bool altBirimlerDahilField;
        
        private long birimIdField;
        
        private bool birimIdFieldSpecified;
        
        private temelServisDurumEnum durumField;
        
        private bool durumFieldSpecified;
        
        private long gorevIdField;
        
        private bool gorevIdFieldSpecified;
        
        private bool icindeAraField;
        
        private string ikinciAdiField;
        
        private string kullaniciAdiField;
        
        private long kullaniciIdField;
        
        private bool kullaniciIdFieldSpecified;
        
        private string sicilNoField;
        
        private string soyadiField;
        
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
        public bool altBirimlerDahil {
            get {
                return this.altBirimlerDahilField;
            }
            set {
                this.altBirimlerDahilField = value;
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
        public temelServisDurumEnum durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durumSpecified {
            get {
                return this.durumFieldSpecified;
            }
            set {
                this.durumFieldSpecified = value;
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
        public bool icindeAra {
            get {
                return this.icindeAraField;
            }
            set {
                this.icindeAraField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ikinciAdi {
            get {
                return this.ikinciAdiField;
            }
            set {
                this.ikinciAdiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullaniciAdi {
            get {
                return this.kullaniciAdiField;
            }
            set {
                this.kullaniciAdiField = value;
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
        public string sicilNo {
            get {
                return this.sicilNoField;
            }
            set {
                this.sicilNoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyadi {
            get {
                return this.soyadiField;
            }
            set {
                this.soyadiField = value;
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
    public class gercekKisiSorgulaParametre : sorgulaParametre {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private long tcKimlikNoField;
        
        private bool tcKimlikNoFieldSpecified;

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
    public class vekaletSorgulamaParametre : sorgulaParametre {
        
        private long alanKullaniciIdField;
        
        private bool alanKullaniciIdFieldSpecified;
        
        private long alanTcKimlikNoField;
        
        private bool alanTcKimlikNoFieldSpecified;
        
        private long verenKullaniciIdField;
        
        private bool verenKullaniciIdFieldSpecified;
        
        private long verenTcKimlikNoField;
        
        private bool verenTcKimlikNoFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long alanKullaniciId {
            get {
                return this.alanKullaniciIdField;
            }
            set {
                this.alanKullaniciIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alanKullaniciIdSpecified {
            get {
                return this.alanKullaniciIdFieldSpecified;
            }
            set {
                this.alanKullaniciIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long alanTcKimlikNo {
            get {
                return this.alanTcKimlikNoField;
            }
            set {
                this.alanTcKimlikNoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alanTcKimlikNoSpecified {
            get {
                return this.alanTcKimlikNoFieldSpecified;
            }
            set {
                this.alanTcKimlikNoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long verenKullaniciId {
            get {
                return this.verenKullaniciIdField;
            }
            set {
                this.verenKullaniciIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verenKullaniciIdSpecified {
            get {
                return this.verenKullaniciIdFieldSpecified;
            }
            set {
                this.verenKullaniciIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long verenTcKimlikNo {
            get {
                return this.verenTcKimlikNoField;
            }
            set {
                this.verenTcKimlikNoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verenTcKimlikNoSpecified {
            get {
                return this.verenTcKimlikNoFieldSpecified;
            }
            set {
                this.verenTcKimlikNoFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public class temelServisKullaniciBirimModel {
        
        private bool aktifField;
        
        private temelServisKullaniciBirimBagTipiEnum bagTipiField;
        
        private bool bagTipiFieldSpecified;
        
        private System.DateTime baslangicTarihiField;
        
        private bool baslangicTarihiFieldSpecified;
        
        private long birimIdField;
        
        private bool birimIdFieldSpecified;
        
        private System.DateTime bitisTarihiField;
        
        private bool bitisTarihiFieldSpecified;
        
        private long gorevIdField;
        
        private bool gorevIdFieldSpecified;
        
        private webServisGuvenlikKoduEnum guvenlikKoduField;
        
        private bool guvenlikKoduFieldSpecified;
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private temelServisKullaniciIliskiTipiEnum iliskiTipiField;
        
        private bool iliskiTipiFieldSpecified;
        
        private long kullaniciIdField;
        
        private bool kullaniciIdFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif {
            get {
                return this.aktifField;
            }
            set {
                this.aktifField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public temelServisKullaniciBirimBagTipiEnum bagTipi {
            get {
                return this.bagTipiField;
            }
            set {
                this.bagTipiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bagTipiSpecified {
            get {
                return this.bagTipiFieldSpecified;
            }
            set {
                this.bagTipiFieldSpecified = value;
            }
        }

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
        public temelServisKullaniciIliskiTipiEnum iliskiTipi {
            get {
                return this.iliskiTipiField;
            }
            set {
                this.iliskiTipiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iliskiTipiSpecified {
            get {
                return this.iliskiTipiFieldSpecified;
            }
            set {
                this.iliskiTipiFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public class temelServisTuzelKisi {
        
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
    public class temelServisKodluDeger {
        
        private string adiField;
        
        private string degerKodField;
        
        private string etiketField;
        
        private string kisaAdiField;
        
        private long kodIdField;
        
        private bool kodIdFieldSpecified;
        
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
    public class temelServiceKullaniciModel {
        
        private string adField;
        
        private bool aktifField;
        
        private temelServisKullaniciCinsiyetEnum cinsiyetField;
        
        private bool cinsiyetFieldSpecified;
        
        private string ekranAdiField;
        
        private string epostaField;
        
        private string ikinciAdField;
        
        private string kisaOnEkField;
        
        private string kullaniciAdiField;
        
        private long kullaniciIdField;
        
        private bool kullaniciIdFieldSpecified;
        
        private long meslekiUnvanIdField;
        
        private bool meslekiUnvanIdFieldSpecified;
        
        private string onEkField;
        
        private string sicilNoField;
        
        private System.Nullable<temelServisKullaniciSistemeGirisTipiEnum>[] sistemeGirisTipiListField;
        
        private string soyadField;
        
        private long tcKimlikNoField;
        
        private bool tcKimlikNoFieldSpecified;

        private long unvanIdField;
        
        private bool unvanIdFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ad {
            get {
                return this.adField;
            }
            set {
                this.adField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif {
            get {
                return this.aktifField;
            }
            set {
                this.aktifField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public temelServisKullaniciCinsiyetEnum cinsiyet {
            get {
                return this.cinsiyetField;
            }
            set {
                this.cinsiyetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cinsiyetSpecified {
            get {
                return this.cinsiyetFieldSpecified;
            }
            set {
                this.cinsiyetFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ekranAdi {
            get {
                return this.ekranAdiField;
            }
            set {
                this.ekranAdiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eposta {
            get {
                return this.epostaField;
            }
            set {
                this.epostaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ikinciAd {
            get {
                return this.ikinciAdField;
            }
            set {
                this.ikinciAdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kisaOnEk {
            get {
                return this.kisaOnEkField;
            }
            set {
                this.kisaOnEkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullaniciAdi {
            get {
                return this.kullaniciAdiField;
            }
            set {
                this.kullaniciAdiField = value;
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
        public long meslekiUnvanId {
            get {
                return this.meslekiUnvanIdField;
            }
            set {
                this.meslekiUnvanIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool meslekiUnvanIdSpecified {
            get {
                return this.meslekiUnvanIdFieldSpecified;
            }
            set {
                this.meslekiUnvanIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string onEk {
            get {
                return this.onEkField;
            }
            set {
                this.onEkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sicilNo {
            get {
                return this.sicilNoField;
            }
            set {
                this.sicilNoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sistemeGirisTipiList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<temelServisKullaniciSistemeGirisTipiEnum>[] sistemeGirisTipiList {
            get {
                return this.sistemeGirisTipiListField;
            }
            set {
                this.sistemeGirisTipiListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyad {
            get {
                return this.soyadField;
            }
            set {
                this.soyadField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long unvanId {
            get {
                return this.unvanIdField;
            }
            set {
                this.unvanIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unvanIdSpecified {
            get {
                return this.unvanIdFieldSpecified;
            }
            set {
                this.unvanIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public class temelServisGercekKisi {
        
        private string adiField;
        
        private string soyAdiField;
        
        private long tcKimlikField;
        
        private bool tcKimlikFieldSpecified;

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
        public long tcKimlik {
            get {
                return this.tcKimlikField;
            }
            set {
                this.tcKimlikField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tcKimlikSpecified {
            get {
                return this.tcKimlikFieldSpecified;
            }
            set {
                this.tcKimlikFieldSpecified = value;
            }
        }
    }
}
