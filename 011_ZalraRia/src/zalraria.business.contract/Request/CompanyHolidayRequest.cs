/*
 * Describes a company holiday, with a name, a day, a half-day flag and an active flag, under the
 * EmailTemplate permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CompanyHolidayRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Day is non-nullable, so a request that omits it carries DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime Day { get; set; }

        [DataMember]
        public bool IsHalf { get; set; }

        [DataMember]
        // ReSharper disable once MemberCanBePrivate.Global
        public PermissionTypeAction ActionName { get; private set; }

        [DataMember]
        public bool IsActive { get; set; }

        public CompanyHolidayRequest()
        {
            ActionName = PermissionTypeAction.EmailTemplate;
        }
    }
}
