/*
 * Accepts a trimmed, non-blank string with exactly one @, no whitespace, and a dot inside the part
 * after the @.
 */
using System.Text.RegularExpressions;

namespace Zalbeno.Common.Helpers
{
    public static class EmailHelper
    {
        public static bool IsEmail(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public static bool IsNotEmail(string email)
        {
            return !IsEmail(email);
        }
    }
}
