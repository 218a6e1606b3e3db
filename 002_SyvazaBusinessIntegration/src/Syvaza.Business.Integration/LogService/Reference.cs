namespace Syvaza.Business.Integration.LogService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOLogBilgi", Namespace="http://schemas.datacontract.org/2004/07/SLog.DTO")]
    public partial class DTOLogBilgi
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Baslik { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kod { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogDetay { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tarih { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UygulamaId { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecordOutputOfDTOLogBilgiM5cXKenY", Namespace="http://schemas.datacontract.org/2004/07/SLog.DTO")]
    public partial class RecordOutputOfDTOLogBilgiM5cXKenY
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LogService.ISLog")]
    public interface ISLog
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISLog/Insert", ReplyAction="http://tempuri.org/ISLog/InsertResponse")]
        RecordOutputOfDTOLogBilgiM5cXKenY Insert(DTOLogBilgi dtoLogBilgi);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SLogClient : System.ServiceModel.ClientBase<ISLog>, ISLog
    {
        public SLogClient()
        {
        }

        public RecordOutputOfDTOLogBilgiM5cXKenY Insert(DTOLogBilgi dtoLogBilgi)
        {
            return base.Channel.Insert(dtoLogBilgi);
        }
    }
}
