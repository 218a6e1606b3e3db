/*
 * An interface exposing a custom object's id and its permission type, both read-only.
 */
using Zalbeno.Common.Enumerations;

namespace Zalbeno.Common.Security
{
    public interface ISecureCustomObjectAction
    {
        long CustomObjectId { get; }

        PermissionTypeCustomObject Type { get; }
    }
}
