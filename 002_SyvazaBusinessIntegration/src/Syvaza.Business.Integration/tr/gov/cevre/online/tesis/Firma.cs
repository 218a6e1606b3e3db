namespace Syvaza.Business.Integration.tr.gov.cevre.online.tesis {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FirmaSoap", Namespace="http://firma.cob.gov.tr/WebServices")]
    public partial class Firma : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Firma() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["Syvaza.Business.Integration.tr.gov.cevre.online.tesis.Firma"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://firma.cob.gov.tr/WebServices/TesisGetir", RequestNamespace="http://firma.cob.gov.tr/WebServices", ResponseNamespace="http://firma.cob.gov.tr/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TesisClass TesisGetir(string kullaniciAdi, string sifre, decimal tesisId) {
            object[] results = this.Invoke("TesisGetir", new object[] {
                        kullaniciAdi,
                        sifre,
                        tesisId});
            return ((TesisClass)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://firma.cob.gov.tr/WebServices/TesisGetirVergiNO", RequestNamespace="http://firma.cob.gov.tr/WebServices", ResponseNamespace="http://firma.cob.gov.tr/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TesisClass[] TesisGetirVergiNO(string kullaniciAdi, string sifre, string vergiNo) {
            object[] results = this.Invoke("TesisGetirVergiNO", new object[] {
                        kullaniciAdi,
                        sifre,
                        vergiNo});
            return ((TesisClass[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public abstract partial class WSEntitiyBase {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public partial class TesisClass : WSEntitiyBase {
        
        /// <remarks/>
        public System.DateTime KURULUSTARIHI { get; set; }
        
        /// <remarks/>
        public string ADRESI { get; set; }
        
        /// <remarks/>
        public string ADI { get; set; }
        
        /// <remarks/>
        public string ILCE_ADI { get; set; }
        
        /// <remarks/>
        public string IL_ADI { get; set; }
        
        /// <remarks/>
        public decimal IL { get; set; }
        
        /// <remarks/>
        public decimal ID { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public enum TesisSahipTipi {
        
        /// <remarks/>
        FIRMA,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public enum TesisDurum {
        
        /// <remarks/>
        AKTIF,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public enum EntegreDurumu {
        
        /// <remarks/>
        ENTEGRE,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public enum FirmaTuru {
        
        /// <remarks/>
        TUZEL,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public enum FirmaDurum {
        
        /// <remarks/>
        AKTIF,
    }
}
