/*
 * A serializable response type with no members of its own.
 */
using System.Runtime.Serialization;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class ZalbenoResponse
    {
    }
}
