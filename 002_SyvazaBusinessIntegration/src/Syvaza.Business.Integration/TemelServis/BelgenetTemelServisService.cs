namespace Syvaza.Business.Integration.TemelServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BelgenetTemelServisServiceSoapBinding", Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class BelgenetTemelServisService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BelgenetTemelServisService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["Syvaza.Business.Integration.TemelServis.BelgenetTemelServisService"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://webservices.edys.turksat.com.tr/", ResponseNamespace="http://webservices.edys.turksat.com.tr/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public kullaniciSorgulamaSonuc kullaniciSorgula([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] kullaniciSorgulaParametre arg0) {
            object[] results = this.Invoke("kullaniciSorgula", new object[] {
                        arg0});
            return ((kullaniciSorgulamaSonuc)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://webservices.edys.turksat.com.tr/", ResponseNamespace="http://webservices.edys.turksat.com.tr/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public kullaniciBirimSorgulaSonuc kullaniciBirimSorgulama([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] kullaniciBirimSorgulaParametre arg0) {
            object[] results = this.Invoke("kullaniciBirimSorgulama", new object[] {
                        arg0});
            return ((kullaniciBirimSorgulaSonuc)(results[0]));
        }
        
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class baseParameter {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class sorgulaParametre : baseParameter {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kullaniciBirimSorgulaParametre : sorgulaParametre {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kullaniciId { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kullaniciIdSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class hata {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exception { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kodu { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stackTrace { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class sonuc {
        
        [System.Xml.Serialization.XmlElementAttribute("hatalar", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public hata[] hatalar { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kullaniciSorgulamaSonuc : sonuc {
        
        [System.Xml.Serialization.XmlElementAttribute("liste", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public temelServiceKullaniciModel[] liste { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public partial class kullaniciBirimSorgulaSonuc : sonuc {
        
        [System.Xml.Serialization.XmlElementAttribute("liste", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public temelServisKullaniciBirimModel[] liste { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public enum temelServisDurumEnum {
        
        /// <remarks/>
        AKTIF,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public enum temelServisBirimGorunurlukTipiEnum {
        
        /// <remarks/>
        HERKES,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public enum temelServisKodluDegerKodTipiEnum {
        
        /// <remarks/>
        UNVAN,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public enum temelServisKullaniciBirimBagTipiEnum {
        
        /// <remarks/>
        ASIL,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public enum temelServisKullaniciCinsiyetEnum {
        
        /// <remarks/>
        ERKEK,
        
        /// <remarks/>
        KADIN,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public enum temelServisKullaniciIliskiTipiEnum {
        
        /// <remarks/>
        PERSONEL,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public enum temelServisKullaniciSistemeGirisTipiEnum {
        
        /// <remarks/>
        SIFRE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.edys.turksat.com.tr/")]
    public enum temelServiceEvrakDevirSekli {
        
        /// <remarks/>
        OTOMATIK,
    }
    
}
