/*
 * String extensions for the 32-character Uid format and blank checks.
 */
using System;
using System.Linq;

namespace Syvaza.Core.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Format N has no dashes and ToUpper makes the result pass IsUid.
        /// </summary>
        public static string ToNoDashString(this Guid guid)
        {
            return guid.ToString("N").ToUpper();
        }

        public static bool IsUid(this string value)
        {
            // Null-safe; accepts exactly 32 of 0-9 and A-F, so a lowercase Guid.ToString("N")
            // value fails.
            return value != null && value.Length == 32 && value.All(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'F'));
        }

        public static bool IsNotUid(this string value)
        {
            return !IsUid(value);
        }

        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsNotEmpty(this string value)
        {
            return !IsEmpty(value);
        }
    }
}
