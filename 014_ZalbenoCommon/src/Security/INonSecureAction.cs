/*
 * An empty marker interface, implemented by NonSecureRequest.
 */
namespace Zalbeno.Common.Security
{
    public interface INonSecureAction
    {
    }
}
