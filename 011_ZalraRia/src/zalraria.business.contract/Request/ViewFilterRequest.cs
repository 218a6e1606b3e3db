/*
 * Request to save a list view over one custom object: filter criteria and an optional criteria
 * expression, the visible fields, the ordering, and switches for which buttons and features the
 * view offers. It is checked as the ViewFilterUpdate action, and IsNotValid requires identity, a
 * name, an object and at least one visible field.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Helpers;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.business.contract.Dto;
using zalraria.utils;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ViewFilterRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool IsDefaultFilter { get; set; }

        [DataMember]
        public long CustomObjectId { get; set; }

        /// <summary>
        /// Starts as an empty list from the constructor; unlike VisibleFields, the criteria may
        /// stay empty.
        /// </summary>
        [DataMember]
        public List<Criteria> FilterExpressions { get; set; }

        [DataMember]
        public List<ViewFilterFieldDto> VisibleFields { get; set; }

        [DataMember]
        public string OrderingFieldPublicId { get; set; }


        [DataMember]
        public bool IsAscending { get; set; }

        /// <summary>
        /// The private setter keeps ViewFilterUpdate fixed for all code outside this class.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        [DataMember]
        public string CriteriaExpression { get; set; }

        [DataMember]
        public bool IsSystemFilter { get; set; }

        [DataMember]
        public bool IsEditInlineOn { get; set; }

        [DataMember]
        public bool IsDetailButtonActive { get; set; }

        [DataMember]
        public bool IsActiveButtonActive { get; set; }

        [DataMember]
        public bool IsDeleteButtonActive { get; set; }

        [DataMember]
        public bool IsEditButtonActive { get; set; }

        [DataMember]
        public bool IsFilterSearchBoxActive { get; set; }

        [DataMember]
        public bool IsInstantFilterActive { get; set; }

        [DataMember]
        public bool IsKanbanButtonActive { get; set; }

        [DataMember]
        public bool IsCalendarButtonActive { get; set; }

        [DataMember]
        public bool IsMapButtonActive { get; set; }

        [DataMember]
        public bool IsExportButtonActive { get; set; }

        [DataMember]
        public bool IsBulkProcessButtonActive { get; set; }

        [DataMember]
        public bool IsNewButtonActive { get; set; }

        [DataMember]
        public bool IsEditInlineButtonActive { get; set; }

        [DataMember]
        public bool IsRunOnReportDb { get; set; }

        public ViewFilterRequest()
        {
            ActionName = PermissionTypeAction.ViewFilterUpdate;
            FilterExpressions = new List<Criteria>();
            VisibleFields = new List<ViewFilterFieldDto>();
        }

        /// <summary>
        /// Reads as: invalid if PublicId fails IsNotPublicId, Name counts as empty under IsEmpty,
        /// CustomObjectId is below 1, or VisibleFields has no entries. For example, a valid id and
        /// name with CustomObjectId 5 but no visible fields is still invalid. Any throws on a null
        /// list, so the constructor's empty list matters for objects built in code.
        /// </summary>
        public bool IsNotValid()
        {
            return !(!PublicId.IsNotPublicId() && !Name.IsEmpty() && CustomObjectId >= 1) || !VisibleFields.Any();
        }
    }
}
