namespace Syvaza.Business.Integration.EvrakServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class evrakServisOnayAkisi {
        
        private long kullaniciBirimIdField;
        
        private bool kullaniciBirimIdFieldSpecified;
        
        private evrakServisOnayAkisiIslemTuruEnum onayAkisiIslemTuruField;
        
        private bool onayAkisiIslemTuruFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kullaniciBirimId {
            get {
                return this.kullaniciBirimIdField;
            }
            set {
                this.kullaniciBirimIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kullaniciBirimIdSpecified {
            get {
                return this.kullaniciBirimIdFieldSpecified;
            }
            set {
                this.kullaniciBirimIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public evrakServisOnayAkisiIslemTuruEnum onayAkisiIslemTuru {
            get {
                return this.onayAkisiIslemTuruField;
            }
            set {
                this.onayAkisiIslemTuruField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onayAkisiIslemTuruSpecified {
            get {
                return this.onayAkisiIslemTuruFieldSpecified;
            }
            set {
                this.onayAkisiIslemTuruFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class menuListesiEvrakModel {
        
        private long evrakIdField;
        
        private bool evrakIdFieldSpecified;
        
        private bool okunduField;
        
        private string satir1Field;
        
        private string satir2Field;
        
        private string satir3Field;
        
        private string satir4Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long evrakId {
            get {
                return this.evrakIdField;
            }
            set {
                this.evrakIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakIdSpecified {
            get {
                return this.evrakIdFieldSpecified;
            }
            set {
                this.evrakIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool okundu {
            get {
                return this.okunduField;
            }
            set {
                this.okunduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satir1 {
            get {
                return this.satir1Field;
            }
            set {
                this.satir1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satir2 {
            get {
                return this.satir2Field;
            }
            set {
                this.satir2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satir3 {
            get {
                return this.satir3Field;
            }
            set {
                this.satir3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satir4 {
            get {
                return this.satir4Field;
            }
            set {
                this.satir4Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class evrakServisEvrakModel {
        
        private bool belgeField;
        
        private evrakServisDagitimModel[] dagitimListField;
        
        private evrakServisEvrakEkModel[] evrakEkModelField;
        
        private long evrakIdField;
        
        private bool evrakIdFieldSpecified;
        
        private evrakServisEvrakIlgiModel[] evrakIlgiModelField;
        
        private long evrakNoField;
        
        private bool evrakNoFieldSpecified;
        
        private string evrakSayiField;
        
        private evrakServisGeldigiYerTipiEnum evrakServisGeldigiYerTipiEnumField;
        
        private bool evrakServisGeldigiYerTipiEnumFieldSpecified;
        
        private evrakServisEvrakTipiEnum evrakTipiEnumField;
        
        private bool evrakTipiEnumFieldSpecified;
        
        private string geldigiYerDegerField;
        
        private webServisGuvenlikKoduEnum gizlilikDerecesiEnumField;
        
        private bool gizlilikDerecesiEnumFieldSpecified;
        
        private webServisIvedilikTipiEnum ivedilikTipiEnumField;
        
        private bool ivedilikTipiEnumFieldSpecified;
        
        private string konuKoduField;
        
        private string konusuField;
        
        private System.DateTime miatTarihiField;
        
        private bool miatTarihiFieldSpecified;
        
        private string ocrIcerikField;
        
        private evrakServisOlusturanTipiEnum olusturanTipiEnumField;
        
        private bool olusturanTipiEnumFieldSpecified;
        
        private evrakServisOnayAkisi[] onayAkisField;
        
        private string ustyaziField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool belge {
            get {
                return this.belgeField;
            }
            set {
                this.belgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dagitimList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public evrakServisDagitimModel[] dagitimList {
            get {
                return this.dagitimListField;
            }
            set {
                this.dagitimListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("evrakEkModel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public evrakServisEvrakEkModel[] evrakEkModel {
            get {
                return this.evrakEkModelField;
            }
            set {
                this.evrakEkModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long evrakId {
            get {
                return this.evrakIdField;
            }
            set {
                this.evrakIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakIdSpecified {
            get {
                return this.evrakIdFieldSpecified;
            }
            set {
                this.evrakIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("evrakIlgiModel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public evrakServisEvrakIlgiModel[] evrakIlgiModel {
            get {
                return this.evrakIlgiModelField;
            }
            set {
                this.evrakIlgiModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long evrakNo {
            get {
                return this.evrakNoField;
            }
            set {
                this.evrakNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakNoSpecified {
            get {
                return this.evrakNoFieldSpecified;
            }
            set {
                this.evrakNoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string evrakSayi {
            get {
                return this.evrakSayiField;
            }
            set {
                this.evrakSayiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public evrakServisGeldigiYerTipiEnum evrakServisGeldigiYerTipiEnum {
            get {
                return this.evrakServisGeldigiYerTipiEnumField;
            }
            set {
                this.evrakServisGeldigiYerTipiEnumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakServisGeldigiYerTipiEnumSpecified {
            get {
                return this.evrakServisGeldigiYerTipiEnumFieldSpecified;
            }
            set {
                this.evrakServisGeldigiYerTipiEnumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public evrakServisEvrakTipiEnum evrakTipiEnum {
            get {
                return this.evrakTipiEnumField;
            }
            set {
                this.evrakTipiEnumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakTipiEnumSpecified {
            get {
                return this.evrakTipiEnumFieldSpecified;
            }
            set {
                this.evrakTipiEnumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string geldigiYerDeger {
            get {
                return this.geldigiYerDegerField;
            }
            set {
                this.geldigiYerDegerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public webServisGuvenlikKoduEnum gizlilikDerecesiEnum {
            get {
                return this.gizlilikDerecesiEnumField;
            }
            set {
                this.gizlilikDerecesiEnumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gizlilikDerecesiEnumSpecified {
            get {
                return this.gizlilikDerecesiEnumFieldSpecified;
            }
            set {
                this.gizlilikDerecesiEnumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public webServisIvedilikTipiEnum ivedilikTipiEnum {
            get {
                return this.ivedilikTipiEnumField;
            }
            set {
                this.ivedilikTipiEnumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ivedilikTipiEnumSpecified {
            get {
                return this.ivedilikTipiEnumFieldSpecified;
            }
            set {
                this.ivedilikTipiEnumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string konuKodu {
            get {
                return this.konuKoduField;
            }
            set {
                this.konuKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string konusu {
            get {
                return this.konusuField;
            }
            set {
                this.konusuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miatTarihi {
            get {
                return this.miatTarihiField;
            }
            set {
                this.miatTarihiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool miatTarihiSpecified {
            get {
                return this.miatTarihiFieldSpecified;
            }
            set {
                this.miatTarihiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ocrIcerik {
            get {
                return this.ocrIcerikField;
            }
            set {
                this.ocrIcerikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public evrakServisOlusturanTipiEnum olusturanTipiEnum {
            get {
                return this.olusturanTipiEnumField;
            }
            set {
                this.olusturanTipiEnumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool olusturanTipiEnumSpecified {
            get {
                return this.olusturanTipiEnumFieldSpecified;
            }
            set {
                this.olusturanTipiEnumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("onayAkis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public evrakServisOnayAkisi[] onayAkis {
            get {
                return this.onayAkisField;
            }
            set {
                this.onayAkisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ustyazi {
            get {
                return this.ustyaziField;
            }
            set {
                this.ustyaziField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class evrakGecmisiModel {
        
        private string aciklamaField;
        
        private string alanKullaniciField;
        
        private string gonderenKullaniciField;
        
        private string islemKoduField;
        
        private string islemSureciField;
        
        private System.DateTime islemTarihiField;
        
        private bool islemTarihiFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alanKullanici {
            get {
                return this.alanKullaniciField;
            }
            set {
                this.alanKullaniciField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gonderenKullanici {
            get {
                return this.gonderenKullaniciField;
            }
            set {
                this.gonderenKullaniciField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islemSureci {
            get {
                return this.islemSureciField;
            }
            set {
                this.islemSureciField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islemTarihi {
            get {
                return this.islemTarihiField;
            }
            set {
                this.islemTarihiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool islemTarihiSpecified {
            get {
                return this.islemTarihiFieldSpecified;
            }
            set {
                this.islemTarihiFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class evrakTebligatMazbatasiModel {
        
        private System.DateTime dagitimTarihiField;
        
        private bool dagitimTarihiFieldSpecified;
        
        private string dagitimYeriField;
        
        private bool tarihVarField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dagitimTarihi {
            get {
                return this.dagitimTarihiField;
            }
            set {
                this.dagitimTarihiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dagitimTarihiSpecified {
            get {
                return this.dagitimTarihiFieldSpecified;
            }
            set {
                this.dagitimTarihiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dagitimYeri {
            get {
                return this.dagitimYeriField;
            }
            set {
                this.dagitimYeriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool tarihVar {
            get {
                return this.tarihVarField;
            }
            set {
                this.tarihVarField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(evrakSablonSorgulamaParametre))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(eyPdenTaslakEvrakOlusturmaParametre))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(evrakServisEvrakSorgulamaCevapModel))]
    public class baseParameter {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class evrakSablonSorgulamaParametre : baseParameter {
        
        private string sablonAdiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sablonAdi {
            get {
                return this.sablonAdiField;
            }
            set {
                this.sablonAdiField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class eyPdenTaslakEvrakOlusturmaParametre : baseParameter {
        
        private byte[] eypPaketField;
        
        private string klasorKoduField;
        
        private string konuKoduField;
        
        private evrakServisOnayAkisi[] onayAkisiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] eypPaket {
            get {
                return this.eypPaketField;
            }
            set {
                this.eypPaketField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string klasorKodu {
            get {
                return this.klasorKoduField;
            }
            set {
                this.klasorKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string konuKodu {
            get {
                return this.konuKoduField;
            }
            set {
                this.konuKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("onayAkisi", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public evrakServisOnayAkisi[] onayAkisi {
            get {
                return this.onayAkisiField;
            }
            set {
                this.onayAkisiField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class evrakServisEvrakSorgulamaCevapModel : baseParameter {
        
        private bool belgeField;
        
        private bool belgeFieldSpecified;
        
        private long evrakIdField;
        
        private bool evrakIdFieldSpecified;
        
        private string evrakSayiField;
        
        private evrakTebligatMazbatasiModel[] evrakTebligatMazbatasiListField;
        
        private evrakServisEvrakTipiEnum evrakTipiField;
        
        private bool evrakTipiFieldSpecified;
        
        private string konuField;
        
        private string konuKoduField;
        
        private System.DateTime postalamaTarihiField;
        
        private bool postalamaTarihiFieldSpecified;
        
        private System.DateTime tarihField;
        
        private bool tarihFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool belge {
            get {
                return this.belgeField;
            }
            set {
                this.belgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool belgeSpecified {
            get {
                return this.belgeFieldSpecified;
            }
            set {
                this.belgeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long evrakId {
            get {
                return this.evrakIdField;
            }
            set {
                this.evrakIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakIdSpecified {
            get {
                return this.evrakIdFieldSpecified;
            }
            set {
                this.evrakIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string evrakSayi {
            get {
                return this.evrakSayiField;
            }
            set {
                this.evrakSayiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("evrakTebligatMazbatasiList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public evrakTebligatMazbatasiModel[] evrakTebligatMazbatasiList {
            get {
                return this.evrakTebligatMazbatasiListField;
            }
            set {
                this.evrakTebligatMazbatasiListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public evrakServisEvrakTipiEnum evrakTipi {
            get {
                return this.evrakTipiField;
            }
            set {
                this.evrakTipiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakTipiSpecified {
            get {
                return this.evrakTipiFieldSpecified;
            }
            set {
                this.evrakTipiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string konu {
            get {
                return this.konuField;
            }
            set {
                this.konuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string konuKodu {
            get {
                return this.konuKoduField;
            }
            set {
                this.konuKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime postalamaTarihi {
            get {
                return this.postalamaTarihiField;
            }
            set {
                this.postalamaTarihiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postalamaTarihiSpecified {
            get {
                return this.postalamaTarihiFieldSpecified;
            }
            set {
                this.postalamaTarihiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tarihSpecified {
            get {
                return this.tarihFieldSpecified;
            }
            set {
                this.tarihFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class hata {
        
        private string aciklamaField;
        
        private string exceptionField;
        
        private int koduField;
        
        private string stackTraceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kodu {
            get {
                return this.koduField;
            }
            set {
                this.koduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stackTrace {
            get {
                return this.stackTraceField;
            }
            set {
                this.stackTraceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(menuEvrakListeleSonuc))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(evrakSablonSorgulaSonuc))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(menuEvrakSayiSorgulaSonuc))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(evrakOkuSonuc))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(evrakGecmisiniSorgulaSonuc))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(islemSonuc))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(evrakOkumaSonucEYP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(evrakSorgulaSonuc))]
    public class sonuc {
        
        private bool basariliField;
        
        private hata[] hatalarField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool basarili {
            get {
                return this.basariliField;
            }
            set {
                this.basariliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hatalar", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public hata[] hatalar {
            get {
                return this.hatalarField;
            }
            set {
                this.hatalarField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class menuEvrakListeleSonuc : sonuc {
        
        private menuListesiEvrakModel[] menuListesiEvrakModelField;
        
        [System.Xml.Serialization.XmlElementAttribute("menuListesiEvrakModel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public menuListesiEvrakModel[] menuListesiEvrakModel {
            get {
                return this.menuListesiEvrakModelField;
            }
            set {
                this.menuListesiEvrakModelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class evrakSablonSorgulaSonuc : sonuc {
        
        private string icerikField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string icerik {
            get {
                return this.icerikField;
            }
            set {
                this.icerikField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class menuEvrakSayiSorgulaSonuc : sonuc {
        
        private int okunmayanEvrakSayisiField;
        
        private bool okunmayanEvrakSayisiFieldSpecified;
        
        private int toplamEvrakSayisiField;
        
        private bool toplamEvrakSayisiFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int okunmayanEvrakSayisi {
            get {
                return this.okunmayanEvrakSayisiField;
            }
            set {
                this.okunmayanEvrakSayisiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool okunmayanEvrakSayisiSpecified {
            get {
                return this.okunmayanEvrakSayisiFieldSpecified;
            }
            set {
                this.okunmayanEvrakSayisiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int toplamEvrakSayisi {
            get {
                return this.toplamEvrakSayisiField;
            }
            set {
                this.toplamEvrakSayisiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toplamEvrakSayisiSpecified {
            get {
                return this.toplamEvrakSayisiFieldSpecified;
            }
            set {
                this.toplamEvrakSayisiFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public class evrakOkuSonuc : sonuc {
        
        private evrakServisEvrakModel evrakField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public evrakServisEvrakModel evrak {
            get {
                return this.evrakField;
            }
            set {
                this.evrakField = value;
            }
        }
    }
}
