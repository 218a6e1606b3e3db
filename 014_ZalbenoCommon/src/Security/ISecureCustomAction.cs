/*
 * An interface exposing a single read-only permission action, ActionName.
 */
using Zalbeno.Common.Enumerations;

namespace Zalbeno.Common.Security
{
    public interface ISecureCustomAction
    {
        PermissionTypeAction ActionName { get; }
    }
}
