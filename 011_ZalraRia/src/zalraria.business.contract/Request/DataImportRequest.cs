/*
 * Carries an import into one custom object: MappedFields holds KeyValue mappings, and Values holds
 * data keyed first by int and then by long. The constructor fixes the action to Import.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class DataImportRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public List<KeyValue> MappedFields { get; set; }

        [DataMember]
        public Dictionary<int, Dictionary<long, object>> Values { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        /// <summary>
        /// Both collections start empty rather than null, so IsNotValid can call Any() on a freshly
        /// built request.
        /// </summary>
        public DataImportRequest()
        {
            MappedFields = new List<KeyValue>();
            Values = new Dictionary<int, Dictionary<long, object>>();
            ActionName = PermissionTypeAction.Import;
        }

        public bool IsNotValid()
        {
            // Invalid when either id is blank or when nothing was supplied; an empty Values
            // dictionary fails even if MappedFields has entries.
            return string.IsNullOrWhiteSpace(PublicId) || string.IsNullOrWhiteSpace(CustomObjectPublicId) || !MappedFields.Any() || !Values.Any();
        }
    }
}
