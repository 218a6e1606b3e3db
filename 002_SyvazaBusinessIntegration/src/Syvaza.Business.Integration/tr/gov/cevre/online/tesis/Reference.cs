namespace Syvaza.Business.Integration.tr.gov.cevre.online.tesis {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public partial class TesisClassV2 : WSEntitiyBase {
        
        private decimal mERKEZField;
        
        private object[] fAALIYETALANIField;
        
        private TesisSahipTipi sAHIP_TIPIField;
        
        private string tOBB_NOField;
        
        private string sGK_NOField;
        
        private string vERGINOField;
        
        private string vDADIField;
        
        private string vDKODUField;
        
        private string wEBField;
        
        private string fAXField;
        
        private string eMAILField;
        
        private string tELField;
        
        private System.DateTime kURULUSTARIHIField;
        
        private AdresClass aDRESIField;
        
        private string aDIField;
        
        private decimal sAHIP_IDField;
        
        private decimal iLCEField;
        
        private decimal ilField;
        
        private decimal idField;
        
        private decimal fAALTERKField;
        
        private string yETKILI_ADIField;
        
        private string yETKILI_TCField;
        
        private string yETKILI_SOYADIField;
        
        private TesisDurum durumField;
        
        private EntegreDurumu entegreDurumField;
        
        private decimal entegreTesisSahipIDField;
        
        /// <remarks/>
        public decimal MERKEZ {
            get {
                return this.mERKEZField;
            }
            set {
                this.mERKEZField = value;
            }
        }
        
        /// <remarks/>
        public object[] FAALIYETALANI {
            get {
                return this.fAALIYETALANIField;
            }
            set {
                this.fAALIYETALANIField = value;
            }
        }
        
        /// <remarks/>
        public TesisSahipTipi SAHIP_TIPI {
            get {
                return this.sAHIP_TIPIField;
            }
            set {
                this.sAHIP_TIPIField = value;
            }
        }
        
        /// <remarks/>
        public string TOBB_NO {
            get {
                return this.tOBB_NOField;
            }
            set {
                this.tOBB_NOField = value;
            }
        }
        
        /// <remarks/>
        public string SGK_NO {
            get {
                return this.sGK_NOField;
            }
            set {
                this.sGK_NOField = value;
            }
        }
        
        /// <remarks/>
        public string VERGINO {
            get {
                return this.vERGINOField;
            }
            set {
                this.vERGINOField = value;
            }
        }
        
        /// <remarks/>
        public string VDADI {
            get {
                return this.vDADIField;
            }
            set {
                this.vDADIField = value;
            }
        }
        
        /// <remarks/>
        public string VDKODU {
            get {
                return this.vDKODUField;
            }
            set {
                this.vDKODUField = value;
            }
        }
        
        /// <remarks/>
        public string WEB {
            get {
                return this.wEBField;
            }
            set {
                this.wEBField = value;
            }
        }
        
        /// <remarks/>
        public string FAX {
            get {
                return this.fAXField;
            }
            set {
                this.fAXField = value;
            }
        }
        
        /// <remarks/>
        public string EMAIL {
            get {
                return this.eMAILField;
            }
            set {
                this.eMAILField = value;
            }
        }
        
        /// <remarks/>
        public string TEL {
            get {
                return this.tELField;
            }
            set {
                this.tELField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime KURULUSTARIHI {
            get {
                return this.kURULUSTARIHIField;
            }
            set {
                this.kURULUSTARIHIField = value;
            }
        }
        
        /// <remarks/>
        public AdresClass ADRESI {
            get {
                return this.aDRESIField;
            }
            set {
                this.aDRESIField = value;
            }
        }
        
        /// <remarks/>
        public string ADI {
            get {
                return this.aDIField;
            }
            set {
                this.aDIField = value;
            }
        }
        
        /// <remarks/>
        public decimal SAHIP_ID {
            get {
                return this.sAHIP_IDField;
            }
            set {
                this.sAHIP_IDField = value;
            }
        }
        
        /// <remarks/>
        public decimal ILCE {
            get {
                return this.iLCEField;
            }
            set {
                this.iLCEField = value;
            }
        }
        
        /// <remarks/>
        public decimal IL {
            get {
                return this.ilField;
            }
            set {
                this.ilField = value;
            }
        }
        
        /// <remarks/>
        public decimal ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public decimal FAALTERK {
            get {
                return this.fAALTERKField;
            }
            set {
                this.fAALTERKField = value;
            }
        }
        
        /// <remarks/>
        public string YETKILI_ADI {
            get {
                return this.yETKILI_ADIField;
            }
            set {
                this.yETKILI_ADIField = value;
            }
        }
        
        /// <remarks/>
        public string YETKILI_TC {
            get {
                return this.yETKILI_TCField;
            }
            set {
                this.yETKILI_TCField = value;
            }
        }
        
        /// <remarks/>
        public string YETKILI_SOYADI {
            get {
                return this.yETKILI_SOYADIField;
            }
            set {
                this.yETKILI_SOYADIField = value;
            }
        }
        
        /// <remarks/>
        public TesisDurum Durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
            }
        }
        
        /// <remarks/>
        public EntegreDurumu EntegreDurum {
            get {
                return this.entegreDurumField;
            }
            set {
                this.entegreDurumField = value;
            }
        }
        
        /// <remarks/>
        public decimal EntegreTesisSahipID {
            get {
                return this.entegreTesisSahipIDField;
            }
            set {
                this.entegreTesisSahipIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public partial class AdresClass : WSEntitiyBase {
        
        private string uAVT_ADRESKODUField;
        
        private string uAVT_BINAKODUField;
        
        private string dAIRENOField;
        
        private string kAPINOField;
        
        private string cADDESOKAKField;
        
        private string mAHALLESEMTField;
        
        private decimal iLCEField;
        
        private decimal ilField;
        
        private string iLCEADIField;
        
        private string iLADIField;
        
        private string gISLOCATIONField;
        
        /// <remarks/>
        public string UAVT_ADRESKODU {
            get {
                return this.uAVT_ADRESKODUField;
            }
            set {
                this.uAVT_ADRESKODUField = value;
            }
        }
        
        /// <remarks/>
        public string UAVT_BINAKODU {
            get {
                return this.uAVT_BINAKODUField;
            }
            set {
                this.uAVT_BINAKODUField = value;
            }
        }
        
        /// <remarks/>
        public string DAIRENO {
            get {
                return this.dAIRENOField;
            }
            set {
                this.dAIRENOField = value;
            }
        }
        
        /// <remarks/>
        public string KAPINO {
            get {
                return this.kAPINOField;
            }
            set {
                this.kAPINOField = value;
            }
        }
        
        /// <remarks/>
        public string CADDESOKAK {
            get {
                return this.cADDESOKAKField;
            }
            set {
                this.cADDESOKAKField = value;
            }
        }
        
        /// <remarks/>
        public string MAHALLESEMT {
            get {
                return this.mAHALLESEMTField;
            }
            set {
                this.mAHALLESEMTField = value;
            }
        }
        
        /// <remarks/>
        public decimal ILCE {
            get {
                return this.iLCEField;
            }
            set {
                this.iLCEField = value;
            }
        }
        
        /// <remarks/>
        public decimal IL {
            get {
                return this.ilField;
            }
            set {
                this.ilField = value;
            }
        }
        
        /// <remarks/>
        public string ILCEADI {
            get {
                return this.iLCEADIField;
            }
            set {
                this.iLCEADIField = value;
            }
        }
        
        /// <remarks/>
        public string ILADI {
            get {
                return this.iLADIField;
            }
            set {
                this.iLADIField = value;
            }
        }
        
        /// <remarks/>
        public string GISLOCATION {
            get {
                return this.gISLOCATIONField;
            }
            set {
                this.gISLOCATIONField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public partial class FirmaClass : WSEntitiyBase {
        
        private string iLCE_ADIField;
        
        private string iL_ADIField;
        
        private FirmaTuru fIRMA_TURUField;
        
        private string yETKILI_ADIField;
        
        private string yETKILI_TCField;
        
        private string yETKILI_SOYADIField;
        
        private string tOBB_NOField;
        
        private string sGK_NOField;
        
        private string vERGINOField;
        
        private string vERGIDAIRESIField;
        
        private string wEBField;
        
        private string fAXField;
        
        private string eMAILField;
        
        private string tELField;
        
        private System.DateTime kURULUSTARIHIField;
        
        private string aDRESIField;
        
        private string aDIField;
        
        private decimal hOLDING_IDField;
        
        private decimal iLCEField;
        
        private decimal ilField;
        
        private decimal idField;
        
        private FirmaDurum durumField;
        
        /// <remarks/>
        public string ILCE_ADI {
            get {
                return this.iLCE_ADIField;
            }
            set {
                this.iLCE_ADIField = value;
            }
        }
        
        /// <remarks/>
        public string IL_ADI {
            get {
                return this.iL_ADIField;
            }
            set {
                this.iL_ADIField = value;
            }
        }
        
        /// <remarks/>
        public FirmaTuru FIRMA_TURU {
            get {
                return this.fIRMA_TURUField;
            }
            set {
                this.fIRMA_TURUField = value;
            }
        }
        
        /// <remarks/>
        public string YETKILI_ADI {
            get {
                return this.yETKILI_ADIField;
            }
            set {
                this.yETKILI_ADIField = value;
            }
        }
        
        /// <remarks/>
        public string YETKILI_TC {
            get {
                return this.yETKILI_TCField;
            }
            set {
                this.yETKILI_TCField = value;
            }
        }
        
        /// <remarks/>
        public string YETKILI_SOYADI {
            get {
                return this.yETKILI_SOYADIField;
            }
            set {
                this.yETKILI_SOYADIField = value;
            }
        }
        
        /// <remarks/>
        public string TOBB_NO {
            get {
                return this.tOBB_NOField;
            }
            set {
                this.tOBB_NOField = value;
            }
        }
        
        /// <remarks/>
        public string SGK_NO {
            get {
                return this.sGK_NOField;
            }
            set {
                this.sGK_NOField = value;
            }
        }
        
        /// <remarks/>
        public string VERGINO {
            get {
                return this.vERGINOField;
            }
            set {
                this.vERGINOField = value;
            }
        }
        
        /// <remarks/>
        public string VERGIDAIRESI {
            get {
                return this.vERGIDAIRESIField;
            }
            set {
                this.vERGIDAIRESIField = value;
            }
        }
        
        /// <remarks/>
        public string WEB {
            get {
                return this.wEBField;
            }
            set {
                this.wEBField = value;
            }
        }
        
        /// <remarks/>
        public string FAX {
            get {
                return this.fAXField;
            }
            set {
                this.fAXField = value;
            }
        }
        
        /// <remarks/>
        public string EMAIL {
            get {
                return this.eMAILField;
            }
            set {
                this.eMAILField = value;
            }
        }
        
        /// <remarks/>
        public string TEL {
            get {
                return this.tELField;
            }
            set {
                this.tELField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime KURULUSTARIHI {
            get {
                return this.kURULUSTARIHIField;
            }
            set {
                this.kURULUSTARIHIField = value;
            }
        }
        
        /// <remarks/>
        public string ADRESI {
            get {
                return this.aDRESIField;
            }
            set {
                this.aDRESIField = value;
            }
        }
        
        /// <remarks/>
        public string ADI {
            get {
                return this.aDIField;
            }
            set {
                this.aDIField = value;
            }
        }
        
        /// <remarks/>
        public decimal HOLDING_ID {
            get {
                return this.hOLDING_IDField;
            }
            set {
                this.hOLDING_IDField = value;
            }
        }
        
        /// <remarks/>
        public decimal ILCE {
            get {
                return this.iLCEField;
            }
            set {
                this.iLCEField = value;
            }
        }
        
        /// <remarks/>
        public decimal IL {
            get {
                return this.ilField;
            }
            set {
                this.ilField = value;
            }
        }
        
        /// <remarks/>
        public decimal ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public FirmaDurum Durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public partial class RolClass : WSEntitiyBase {
        
        private string rolAdiField;
        
        private decimal rolIDField;
        
        /// <remarks/>
        public string RolAdi {
            get {
                return this.rolAdiField;
            }
            set {
                this.rolAdiField = value;
            }
        }
        
        /// <remarks/>
        public decimal RolID {
            get {
                return this.rolIDField;
            }
            set {
                this.rolIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://firma.cob.gov.tr/WebServices")]
    public partial class FirmaV2Class : WSEntitiyBase {
        
        private string dOGRULAMAKODUField;
        
        private string aDIField;
        
        private TesisClassV2[] tESISLERField;
        
        private object[] fAALIYETALANIField;
        
        private FirmaTuru fIRMA_TURUField;
        
        private string yETKILI_ADIField;
        
        private string yETKILI_TCField;
        
        private string yETKILI_SOYADIField;
        
        private string tOBB_NOField;
        
        private string sGK_NOField;
        
        private string vERGINOField;
        
        private string vDKODUField;
        
        private string vDADIField;
        
        private string wEBField;
        
        private string fAXField;
        
        private string eMAILField;
        
        private string tELField;
        
        private System.DateTime kURULUSTARIHIField;
        
        private AdresClass aDRESIField;
        
        private decimal fAALTERKField;
        
        private decimal hOLDING_IDField;
        
        private decimal iLCEField;
        
        private decimal ilField;
        
        private decimal idField;
        
        private FirmaDurum durumField;
        
        /// <remarks/>
        public string DOGRULAMAKODU {
            get {
                return this.dOGRULAMAKODUField;
            }
            set {
                this.dOGRULAMAKODUField = value;
            }
        }
        
        /// <remarks/>
        public string ADI {
            get {
                return this.aDIField;
            }
            set {
                this.aDIField = value;
            }
        }
        
        /// <remarks/>
        public TesisClassV2[] TESISLER {
            get {
                return this.tESISLERField;
            }
            set {
                this.tESISLERField = value;
            }
        }
        
        /// <remarks/>
        public object[] FAALIYETALANI {
            get {
                return this.fAALIYETALANIField;
            }
            set {
                this.fAALIYETALANIField = value;
            }
        }
        
        /// <remarks/>
        public FirmaTuru FIRMA_TURU {
            get {
                return this.fIRMA_TURUField;
            }
            set {
                this.fIRMA_TURUField = value;
            }
        }
        
        /// <remarks/>
        public string YETKILI_ADI {
            get {
                return this.yETKILI_ADIField;
            }
            set {
                this.yETKILI_ADIField = value;
            }
        }
        
        /// <remarks/>
        public string YETKILI_TC {
            get {
                return this.yETKILI_TCField;
            }
            set {
                this.yETKILI_TCField = value;
            }
        }
        
        /// <remarks/>
        public string YETKILI_SOYADI {
            get {
                return this.yETKILI_SOYADIField;
            }
            set {
                this.yETKILI_SOYADIField = value;
            }
        }
        
        /// <remarks/>
        public string TOBB_NO {
            get {
                return this.tOBB_NOField;
            }
            set {
                this.tOBB_NOField = value;
            }
        }
        
        /// <remarks/>
        public string SGK_NO {
            get {
                return this.sGK_NOField;
            }
            set {
                this.sGK_NOField = value;
            }
        }
        
        /// <remarks/>
        public string VERGINO {
            get {
                return this.vERGINOField;
            }
            set {
                this.vERGINOField = value;
            }
        }
        
        /// <remarks/>
        public string VDKODU {
            get {
                return this.vDKODUField;
            }
            set {
                this.vDKODUField = value;
            }
        }
        
        /// <remarks/>
        public string VDADI {
            get {
                return this.vDADIField;
            }
            set {
                this.vDADIField = value;
            }
        }
        
        /// <remarks/>
        public string WEB {
            get {
                return this.wEBField;
            }
            set {
                this.wEBField = value;
            }
        }
        
        /// <remarks/>
        public string FAX {
            get {
                return this.fAXField;
            }
            set {
                this.fAXField = value;
            }
        }
        
        /// <remarks/>
        public string EMAIL {
            get {
                return this.eMAILField;
            }
            set {
                this.eMAILField = value;
            }
        }
        
        /// <remarks/>
        public string TEL {
            get {
                return this.tELField;
            }
            set {
                this.tELField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime KURULUSTARIHI {
            get {
                return this.kURULUSTARIHIField;
            }
            set {
                this.kURULUSTARIHIField = value;
            }
        }
        
        /// <remarks/>
        public AdresClass ADRESI {
            get {
                return this.aDRESIField;
            }
            set {
                this.aDRESIField = value;
            }
        }
        
        /// <remarks/>
        public decimal FAALTERK {
            get {
                return this.fAALTERKField;
            }
            set {
                this.fAALTERKField = value;
            }
        }
        
        /// <remarks/>
        public decimal HOLDING_ID {
            get {
                return this.hOLDING_IDField;
            }
            set {
                this.hOLDING_IDField = value;
            }
        }
        
        /// <remarks/>
        public decimal ILCE {
            get {
                return this.iLCEField;
            }
            set {
                this.iLCEField = value;
            }
        }
        
        /// <remarks/>
        public decimal IL {
            get {
                return this.ilField;
            }
            set {
                this.ilField = value;
            }
        }
        
        /// <remarks/>
        public decimal ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public FirmaDurum Durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
            }
        }
    }
}
