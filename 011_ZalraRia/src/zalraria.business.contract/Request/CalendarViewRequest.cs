/*
 * Describes a calendar view over a custom object's records: the date fields for start and end, the
 * fields that form the title, the views offered, time bounds and edit options. The constructor
 * fixes the permission action checked for the request. IsNotValid decides whether the required
 * settings are present.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CalendarViewRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public string StartDateFieldPublicId { get; set; }

        [DataMember]
        public string EndDateFieldPublicId { get; set; }

        [DataMember]
        public List<string> TitleFieldPublicIds { get; set; }

        [DataMember]
        public string Views { get; set; }

        [DataMember]
        public string DefaultView { get; set; }

        [DataMember]
        public string TimelineFieldPublicId { get; set; }

        [DataMember]
        public string MinTime { get; set; }

        [DataMember]
        public string MaxTime { get; set; }

        [DataMember]
        public bool IsInsertOnCalendar { get; set; }

        [DataMember]
        public bool IsEditableOnCalendar { get; set; }

        [DataMember]
        public string PageDesignerPublicId { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public CalendarViewRequest()
        {
            ActionName = PermissionTypeAction.CalendarViewManage;
        }

        /// <summary>
        /// Returns true when any required setting is missing: CustomObjectId below 1; a null, empty
        /// or whitespace PublicId, Name, StartDateFieldPublicId, Views or DefaultView; or a title
        /// list that is null or empty. The end date, timeline, min/max time and page designer
        /// fields are optional. Example: CustomObjectId 5 with TitleFieldPublicIds empty returns
        /// true.
        /// </summary>
        public bool IsNotValid()
        {
            return CustomObjectId < 1 || string.IsNullOrWhiteSpace(PublicId)
                || string.IsNullOrWhiteSpace(Name)
                || string.IsNullOrWhiteSpace(StartDateFieldPublicId)
                || string.IsNullOrWhiteSpace(Views)
                || string.IsNullOrWhiteSpace(DefaultView)
                || TitleFieldPublicIds == null || !TitleFieldPublicIds.Any();
        }
    }
}
