namespace Syvaza.Business.Integration.TekillestirmeService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/", ConfigurationName="TekillestirmeService.tekillestirme_ptt")]
    public interface tekillestirme_ptt
    {
        [System.ServiceModel.OperationContractAttribute(Action="getTesisByEskiId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getTesisByEskiIdResponse getTesisByEskiId(getTesisByEskiIdRequest request);
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/")]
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

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/")]
    public partial class headerOutput
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/")]
    public partial class getTesisByEskiIdInput
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long tesisId { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/")]
    public partial class islemSonuc
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=0)]
        public System.Nullable<bool> sonucDurum { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/")]
    public partial class tesis
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string cevreKimlikNo { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/")]
    public partial class result
    {
        [System.Xml.Serialization.XmlElementAttribute("birlestirilenTesisler", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public tesis[] birlestirilenTesisler { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public islemSonuc islemSonuc { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getTesisByEskiIdRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/")]
        public headerInput headerInput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/", Order=0)]
        public getTesisByEskiIdInput getTesisByEskiIdInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getTesisByEskiIdResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/")]
        public headerOutput headerOutput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tekillestirme.ecbs.cevre.gov.tr/", Order=0)]
        public result result;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class tekillestirme_pttClient : System.ServiceModel.ClientBase<tekillestirme_ptt>, tekillestirme_ptt
    {
        public tekillestirme_pttClient()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTesisByEskiIdResponse tekillestirme_ptt.getTesisByEskiId(getTesisByEskiIdRequest request)
        {
            return base.Channel.getTesisByEskiId(request);
        }

        public headerOutput getTesisByEskiId(headerInput headerInput, getTesisByEskiIdInput getTesisByEskiIdInput, out result result)
        {
            getTesisByEskiIdRequest inValue = new getTesisByEskiIdRequest();
            inValue.headerInput = headerInput;
            inValue.getTesisByEskiIdInput = getTesisByEskiIdInput;
            getTesisByEskiIdResponse retVal = ((tekillestirme_ptt)(this)).getTesisByEskiId(inValue);
            result = retVal.result;
            return retVal.headerOutput;
        }
    }
}
