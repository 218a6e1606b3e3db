/*
 * Carries a user message with paging values under the non-secure action interface, plus a check
 * that its identifiers and name are usable.
 */
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.utils;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    public class MessageRequest : BaseRequest, INonSecureAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string UserPublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int StatusTypeId { get; set; }

        [DataMember]
        public string Detail { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        /// <summary>
        /// Fails when either public id fails the utility's public-id check or when Name is empty;
        /// status, detail and paging are not checked.
        /// </summary>
        public bool IsNotValid()
        {
            return (StringHelper.IsNotPublicId(PublicId) || Zalbeno.Common.Helpers.StringHelper.IsEmpty(Name)) || StringHelper.IsNotPublicId(UserPublicId);
        }
    }
}
