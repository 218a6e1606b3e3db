/*
 * Blank-string extensions; null, empty and whitespace-only all count as empty, and calling them on
 * null is allowed.
 */
namespace Zalbeno.Common.Helpers
{
    public static class StringHelper
    {
        public static bool IsEmpty(this string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }

        public static bool IsNotEmpty(this string text)
        {
            return !text.IsEmpty();
        }
    }
}
