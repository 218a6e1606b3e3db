namespace Syvaza.Business.Integration.KullaniciService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/", ConfigurationName="KullaniciService.kullanici_ptt")]
    public interface kullanici_ptt
    {
        [System.ServiceModel.OperationContractAttribute(Action="getAllByPaging", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllByPagingResponse getAllByPaging(getAllByPagingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getAllByPaging", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllByPagingResponse> getAllByPagingAsync(getAllByPagingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllByPagingResponse getById(getByIdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getById", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllByPagingResponse> getByIdAsync(getByIdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getByIdList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllByPagingResponse getByIdList(getByIdListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="getByIdList", ReplyAction="*")]
        System.Threading.Tasks.Task<getAllByPagingResponse> getByIdListAsync(getByIdListRequest request);
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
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
        public string mesajId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public int oncelik { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public int versiyon { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
    public partial class headerOutput
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
    public partial class getAllByPagingInput
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
    public partial class getAllByIdListInput
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
    public partial class getByIdInput
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long id { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
    public partial class islemSonuc
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=0)]
        public System.Nullable<bool> sonucDurum { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
    public partial class kullanici
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string adi { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=1)]
        public System.Nullable<long> ilId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public long kisiId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string soyadi { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string username { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
    public partial class result
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public islemSonuc islemSonuc { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("kullaniciList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public kullanici[] kullaniciList { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getAllByPagingRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/", Order=0)]
        public getAllByPagingInput getAllByPagingInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getByIdRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/", Order=0)]
        public getByIdInput getByIdInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getByIdListRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/", Order=0)]
        public getAllByIdListInput getAllByIdListInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getAllByPagingResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/")]
        public headerOutput headerOutput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://kullanici.ecbs.cevre.gov.tr/", Order=0)]
        public result result;
    }
}
