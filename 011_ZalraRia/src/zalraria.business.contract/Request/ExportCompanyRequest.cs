/*
 * Requests a company export. ActionName has a public setter and no constructor default, so the
 * caller sets the permission action that is checked.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ExportCompanyRequest : BaseRequest, ISecureCustomAction
    {
        public ExportCompanyRequest()
        {
        }

        [DataMember]
        public PermissionTypeAction ActionName { get; set; }
    }
}
