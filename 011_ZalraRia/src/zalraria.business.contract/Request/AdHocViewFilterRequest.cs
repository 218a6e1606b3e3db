/*
 * Carries an ad hoc filter laid over an existing view filter. The filter is named by two public
 * ids and holds a list of criteria plus an optional criteria expression, and IsNotValid checks its
 * shape before use.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using zalraria.utils;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class AdHocViewFilterRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        public List<Criteria> FilterExpressions { get; set; }

        [DataMember]
        public string CriteriaExpression { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public AdHocViewFilterRequest()
        {
            // ActionName is fixed to Admin here, and its private setter keeps outside code from
            // reassigning it.
            ActionName = PermissionTypeAction.Admin;
            FilterExpressions = new List<Criteria>();
        }

        /// <summary>
        /// Returns true, meaning reject, if either id fails the public-id check or the criteria
        /// list is empty. A valid request needs both ids and at least one criterion;
        /// CriteriaExpression is not checked.
        /// </summary>
        public bool IsNotValid() => StringHelper.IsNotPublicId(PublicId) || StringHelper.IsNotPublicId(ViewFilterPublicId) ||  !FilterExpressions.Any();
    }
}
