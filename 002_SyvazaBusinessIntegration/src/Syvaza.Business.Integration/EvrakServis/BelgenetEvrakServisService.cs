namespace Syvaza.Business.Integration.EvrakServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BelgenetEvrakServisServiceSoapBinding", Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class BelgenetEvrakServisService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BelgenetEvrakServisService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["Syvaza.Business.Integration.EvrakServis.BelgenetEvrakServisService"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://webservices.edys.belrera.com.tr/", ResponseNamespace="http://webservices.edys.belrera.com.tr/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public islemSonuc taslakEvrakOlusturma([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] taslakEvrakOlusturParametre arg0) {
            object[] results = this.Invoke("taslakEvrakOlusturma", new object[] {
                        arg0});
            return ((islemSonuc)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://webservices.edys.belrera.com.tr/", ResponseNamespace="http://webservices.edys.belrera.com.tr/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public evrakOkuSonuc evrakOku([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] evrakOkuParametre arg0) {
            object[] results = this.Invoke("evrakOku", new object[] {
                        arg0});
            return ((evrakOkuSonuc)(results[0]));
        }
        
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class taslakEvrakOlusturParametre : baseParameter {
        
        [System.Xml.Serialization.XmlElementAttribute("evrakEkList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public evrakServisEvrakEkModel[] evrakEkList { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public webServisEvrakTuruEnum evrakTuruEnum { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakTuruEnumSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public webServisGuvenlikKoduEnum gizlilikDerecesi { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gizlilikDerecesiSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public webServisIvedilikTipiEnum ivedilikTipiEnum { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ivedilikTipiEnumSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("klasorKodu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string[] klasorKodu { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string konuKodu { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string menusuneDusecekKullaniciBirimId { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] ustYaziHtml { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class evrakOkuParametre : baseParameter {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long evrakId { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool evrakIdSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class evrakServisEvrakEkModel {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ad { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] dosya { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public webServisEkTipiEnum ekTipi { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ekTipiSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class evrakServisDagitimModel {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class evrakServisEvrakIlgiModel {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class islemSonuc : sonuc {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long nesneId { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nesneIdSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class evrakGecmisiniSorgulaSonuc : sonuc {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class evrakOkumaSonucEYP : sonuc {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public partial class evrakSorgulaSonuc : sonuc {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public enum webServisEvrakTuruEnum {
        
        /// <remarks/>
        DLEKCE,
    }
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public enum webServisIvedilikTipiEnum {
        
        /// <remarks/>
        NORMAL,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public enum webServisEkTipiEnum {
        
        /// <remarks/>
        DOSYA,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public enum evrakServisEvrakTipiEnum {
        
        /// <remarks/>
        GIDEN,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public enum evrakServisGeldigiYerTipiEnum {
        
        /// <remarks/>
        KURUM,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public enum evrakServisOlusturanTipiEnum {
        
        /// <remarks/>
        KULLANICI,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public enum evrakServisOnayAkisiIslemTuruEnum {
        
        /// <remarks/>
        IMZALAMA,
    }
}

namespace Syvaza.Business.Integration {
    
    // EvrakServis ve TemelServis ortak tipi
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.belrera.com.tr/")]
    public enum webServisGuvenlikKoduEnum {
        
        /// <remarks/>
        NORMAL,
    }
}
