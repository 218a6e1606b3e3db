/*
 * Treats a value as a Uid only if it has 32 characters and parses as a Guid; Guid.TryParse accepts
 * either case, so lowercase passes here but not in Syvaza's IsUid.
 */
using System;

namespace Zalbeno.Common.Helpers
{
    public static class UidHelper
    {
        public static bool IsNotUid(string uid)
        {
            Guid id;
            return string.IsNullOrWhiteSpace(uid) || uid.Length != 32 || !Guid.TryParse(uid, out id);
        }
    }
}
