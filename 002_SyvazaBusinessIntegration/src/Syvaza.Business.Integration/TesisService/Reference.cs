namespace Syvaza.Business.Integration.TesisService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/", ConfigurationName="TesisService.tesis_ptt")]
    public interface tesis_ptt
    {
        [System.ServiceModel.OperationContractAttribute(Action="getAllByPaging", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllByPagingResponse getAllByPaging(getAllByPagingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getAllByPaging", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllByPagingResponse> getAllByPagingAsync(getAllByPagingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getAllByChanges", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllByPagingResponse getAllByChanges(getAllByChangesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getAllByChanges", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllByPagingResponse> getAllByChangesAsync(getAllByChangesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getByCKN", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllByPagingResponse getByCKN(getByCKNRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getByCKN", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllByPagingResponse> getByCKNAsync(getByCKNRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getAllByParentId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllByPagingResponse getAllByParentId(getAllByParentIdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getAllByParentId", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllByPagingResponse> getAllByParentIdAsync(getAllByParentIdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getByIdList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllByPagingResponse getByIdList(getByIdListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getByIdList", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllByPagingResponse> getByIdListAsync(getByIdListRequest request);
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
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

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class headerOutput
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class filter
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string key { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public enum orderOrderType
    {
        ASC,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class order
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string property { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public orderOrderType orderType { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class getAllByPagingInput
    {
        [System.Xml.Serialization.XmlElementAttribute("filterList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public filter[] filterList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int firstRecord { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstRecordSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("orderList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public order[] orderList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public int pageSize { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageSizeSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class getAllByChangesInput
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class getAllByParentIdInput
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class getAllByIdListInput
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class getByCKNInput
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string ckn { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class tesis
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string adres { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string cevreKimlikNo { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public long id { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=3)]
        public System.Nullable<long> ilId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> kurulusTarihi { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string tesisAdi { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
    public partial class result
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int rowCount { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("tesisList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public tesis[] tesisList { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getAllByPagingRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/", Order=0)]
        public getAllByPagingInput getAllByPagingInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getAllByChangesRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/", Order=0)]
        public getAllByChangesInput getAllByChangesInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getByCKNRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/", Order=0)]
        public getByCKNInput getByCKNInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getAllByParentIdRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/", Order=0)]
        public getAllByParentIdInput getAllByParentIdInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getByIdListRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/", Order=0)]
        public getAllByIdListInput getAllByIdListInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getAllByPagingResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/")]
        public headerOutput headerOutput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tesis.ecbs.cevre.gov.tr/", Order=0)]
        public result result;
    }
}
