/*
 * An empty request type that declares no members and no base class.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class IlRequest 
    {
    }

}
