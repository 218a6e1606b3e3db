/*
 * An empty interface that declares no members for implementers to provide.
 */
namespace Zalbeno.Common.Security
{
    public interface IActionStrategy
    {
    }
}
