/*
 * Request defining a kanban view over a custom object: the field that splits cards into columns,
 * the header and description fields, and an optional aggregate over a calculated field with
 * display suffixes. It is checked as the NewButtonUpdate action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class KanbanViewRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public string KanbanColumnFieldPublicId { get; set; }

        [DataMember]
        public string HeaderFieldPublicId { get; set; }

        [DataMember]
        public string DescriptionFieldPublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PageDesignerPublicId { get; set; }

        /// <summary>
        /// This is a plain integer rather than the AggregateFunction type, and IsNotValid never
        /// checks it, so any number passes.
        /// </summary>
        [DataMember]
        public int AggregateFunctionId { get; set; }

        [DataMember]
        public string CalculatedFieldPublicId { get; set; }

        [DataMember]
        public string CalculatedFieldSuffix { get; set; }

        [DataMember]
        public string CountSuffix { get; set; }

        /// <summary>
        /// The private setter means only this constructor assigns it; no subclass or caller code
        /// can change the action.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }
        public KanbanViewRequest()
        {
            ActionName = PermissionTypeAction.NewButtonUpdate;
        }

        /// <summary>
        /// Invalid when CustomObjectId is below 1, or when the name, public id or any of the three
        /// required field ids is blank. The calculated field, suffixes, aggregate id and page
        /// designer id are optional.
        /// </summary>
        public bool IsNotValid()
        {
            return CustomObjectId < 1 || string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(KanbanColumnFieldPublicId) || string.IsNullOrWhiteSpace(HeaderFieldPublicId) || string.IsNullOrWhiteSpace(DescriptionFieldPublicId);
        }
    }
}
