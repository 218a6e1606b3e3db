/*
 * Item action request that differs from its base only by setting the inherited ActionName to
 * DependencyProcess.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ItemDependencyActionRequest : ItemActionRequest
    {
        public ItemDependencyActionRequest()
        {
            ActionName = PermissionTypeAction.DependencyProcess;
        }
    }
}
