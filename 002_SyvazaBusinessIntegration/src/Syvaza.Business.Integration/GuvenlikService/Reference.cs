namespace Syvaza.Business.Integration.GuvenlikService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/", ConfigurationName="GuvenlikService.guvenlik_ptt")]
    public interface guvenlik_ptt
    {
        [System.ServiceModel.OperationContractAttribute(Action="getAllRole", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllRoleResponse getAllRole(getAllRoleRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getAllRole", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllRoleResponse> getAllRoleAsync(getAllRoleRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getUserRole", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllRoleResponse getUserRole(getUserRoleRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getUserRole", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllRoleResponse> getUserRoleAsync(getUserRoleRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getUserGrant", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllRoleResponse getUserGrant(getUserGrantRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getUserGrant", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllRoleResponse> getUserGrantAsync(getUserGrantRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getSessionInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getSessionInfoResponse getSessionInfo(getSessionInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getSessionInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<getSessionInfoResponse> getSessionInfoAsync(getSessionInfoRequest request);
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class headerInput
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string bildirimId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string gonderenBirim { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public System.DateTime gonderimZamani { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string hedefBirim { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string kullaniciTcNo { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string mesajId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public int oncelik { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public int versiyon { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class headerOutput
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class filter
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string key { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class getAllByPagingInput
    {
        [System.Xml.Serialization.XmlElementAttribute("filterList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public filter[] filterList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int firstRecord { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstRecordSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public int pageSize { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageSizeSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class getSessionInfo
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string gizliAnahtar { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public long uygulamaId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string yetkilendirmeKodu { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class islemSonuc
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=0)]
        public System.Nullable<bool> sonucDurum { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class oturum
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=0)]
        public System.Nullable<long> kaynakId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=1)]
        public System.Nullable<long> kaynakTipi { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public long kullaniciId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public long uygulamaId { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class resultOturum
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public oturum guvenlikList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public islemSonuc islemSonuc { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class rolBilgi
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long kullaniciId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public long rolId { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
    public partial class resultRolBilgi
    {
        [System.Xml.Serialization.XmlElementAttribute("guvenlikList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public rolBilgi[] guvenlikList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public islemSonuc islemSonuc { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getAllRoleRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/", Order=0)]
        public getAllByPagingInput getAllByPagingInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getUserRoleRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/", Order=0)]
        public getAllByPagingInput getAllByPagingInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getUserGrantRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/", Order=0)]
        public getAllByPagingInput getAllByPagingInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getAllRoleResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
        public headerOutput headerOutput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/", Order=0)]
        public resultRolBilgi resultRolBilgi;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getSessionInfoRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/", Order=0)]
        public getSessionInfo getSessionInfo;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getSessionInfoResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/")]
        public headerOutput headerOutput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://guvenlik.ecbs.cevre.gov.tr/", Order=0)]
        public resultOturum resultOturum;
    }
}
