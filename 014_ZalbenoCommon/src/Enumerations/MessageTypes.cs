/*
 * Message kinds; Email is 1, so the default value 0 names no member.
 */
namespace Zalbeno.Common.Enumerations
{
    public enum MessageTypes
    {
        Email = 1
    }
}
