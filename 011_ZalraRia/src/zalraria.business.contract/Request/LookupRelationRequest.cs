/*
 * Defines a lookup relation between a custom object and a lookup object, together with paging,
 * inline editing and button settings. The constructor sets the action to LookupRelationEdit.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Helpers;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class LookupRelationRequest : ItemActionRequest
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string LookupObjectPublicId { get; set; }

        [DataMember]
        public string FieldPublicId { get; set; }

        [DataMember]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        public int PageItemCount { get; set; }

        [DataMember]
        public bool IsEditInline { get; set; }

        [DataMember]
        public bool IsAddInline { get; set; }

        [DataMember]
        public bool IsShowInEditPage { get; set; }

        [DataMember]
        public bool IsLoadedOnFirstRequest { get; set; }

        [DataMember]
        public bool IsNewButtonActive { get; set; }

        [DataMember]
        public bool IsDetailButtonActive { get; set; }

        [DataMember]
        public bool IsDeleteButtonActive { get; set; }

        [DataMember]
        public bool IsEditButtonActive { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        public LookupRelationRequest()
        {
            ActionName = PermissionTypeAction.LookupRelationEdit;
        }

        /// <summary>
        /// Returns true if any of CustomObjectPublicId, LookupObjectPublicId or the inherited
        /// PublicId fails the UidHelper.IsNotUid check. FieldPublicId and ViewFilterPublicId are
        /// not checked, and PageItemCount may be 0.
        /// </summary>
        public bool IsNotValid()
        {
            return UidHelper.IsNotUid(CustomObjectPublicId) || UidHelper.IsNotUid(LookupObjectPublicId) || UidHelper.IsNotUid(PublicId);
        }
    }
}
