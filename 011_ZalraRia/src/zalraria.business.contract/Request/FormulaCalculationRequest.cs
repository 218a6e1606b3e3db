/*
 * Evaluates a formula for one field of a record. This constructor runs after the record request's
 * constructor and sets record-manage as the permission type.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FormulaCalculationRequest : RecordRequest
    {
        [DataMember]
        public string FieldPublicId { get; set; }

        [DataMember]
        public string Formula { get; set; }

        public FormulaCalculationRequest() : base()
        {
            Type = PermissionTypeCustomObject.RecordManage;
        }
    }
}
