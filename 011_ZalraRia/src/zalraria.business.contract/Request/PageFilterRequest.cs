/*
 * Carries a view filter's public id, its list of criteria and two page display flags. The
 * constructor fixes the action to Read.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.utils;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class PageFilterRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        public List<Criteria> FilterExpressions { get; set; }


        [DataMember]
        public bool IsPageFilterCollapsed { get; set; }

        [DataMember]
        public bool IsEditInlineOn { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public PageFilterRequest()
        {
            ActionName = PermissionTypeAction.Read;
            // Because the list starts empty, a new request fails IsNotValid until at least one
            // criterion is added.
            FilterExpressions = new List<Criteria>();
        }

        public bool IsNotValid()
        {
            // Returns true when the view filter id isn't a public id or when no criteria are
            // present.
            return ViewFilterPublicId.IsNotPublicId() || !FilterExpressions.Any();
        }
    }
}
