/*
 * Asks to export the data of one custom object, with the action fixed to Export. The request is
 * invalid when CustomObjectPublicId is null, empty or whitespace.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class DataExportRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }


        public DataExportRequest()
        {
            ActionName = PermissionTypeAction.Export;
        }

        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(CustomObjectPublicId);
        }
    }
}
