/*
 * Turns an item active or inactive, checked against the Settings permission action unless a
 * subclass constructor assigns another.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{

    [DataContract]
    public class ChangeStatusActionRequest : ItemActionRequest
    {
        [DataMember]
        public bool IsActive { get; set; }


        public ChangeStatusActionRequest()
        {
            ActionName = PermissionTypeAction.Settings;
        }
    }
}
