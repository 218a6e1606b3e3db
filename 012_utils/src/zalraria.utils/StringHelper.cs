/*
 * String and Guid extensions for formatting, HTML filtering, slugs, public ID checks and separator
 * joins. ToFormulaName, ToUrlSlug and GenerateSlug form one chain: text is lowercased,
 * transliterated to ASCII by Unidecode, reduced to slug characters and hyphenated, and
 * ToFormulaName then turns hyphens into underscores and upper-cases the result.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace zalraria.utils
{
    public static class StringHelper
    {
        public static string ToNoDashString(this Guid guid)
        {
            // Format N gives 32 hex digits without dashes, matching SYSTEM_PUBLIC_ID_LENGTH, so
            // the result passes IsPublicId.
            return guid.ToString("N").ToUpper();
        }

        public static string Format(this string str, params object[] subStrings)
        {
            return string.Format(str, subStrings);
        }

        public static T ParseEnum<T>(this string value)
        {
            // Name matching ignores case; an unknown name throws.
            return (T)Enum.Parse(typeof(T), value, true);
        }

        public static string Sanitize(this string text)
        {
            // Removes every tag except a, strong, b, i, em, ul, ol, li, p and br in opening,
            // closing or self-closing form; an allowed tag is still removed when its attributes
            // contain an on...= handler or javascript:. Text between tags is kept.
            return Regex.Replace(text, @"<(?!(?:/?(?:a|strong|b|i|em|ul|ol|li|p|br)(?:\s(?:(?!\bon\w*\s*=|javascript:)[^>])*)?\s*/?|)>)[^>]*>", string.Empty, RegexOptions.IgnoreCase);
        }

        public static string ToFormulaName(this string text)
        {
            // Example: "Order Date" slugs to order-date and becomes ORDER_DATE.
            return text.ToUrlSlug().Replace("-", "_").ToUpperInvariant();
        }

        public static string ReplaceForFlee(this string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return string.Empty;
            }
            return text.Replace("I", "i").Replace("İ", "i");
        }

        public static string ToUrlSlug(this string text)
        {
            return string.IsNullOrWhiteSpace(text) ? string.Empty : text.GenerateSlug();
        }

        public static string GenerateSlug(this string phrase)
        {
            var str = phrase.ToLowerInvariant().Unidecode().ReplaceForFlee();
            // Keeps only lowercase ASCII letters, digits, whitespace, hyphens and underscores.
            str = Regex.Replace(str, @"[^a-z0-9\s-_]", string.Empty);
            // Whitespace runs are collapsed and trimmed before becoming hyphens, so "  a   b "
            // ends as a-b rather than -a---b-; underscores then become hyphens too.
            str = Regex.Replace(str, @"\s+", " ").Trim();
            str = Regex.Replace(str, @"\s", "-");
            str = Regex.Replace(str, "_", "-");

            return str;
        }

        public static string ToDigitsOnly(this string text)
        {
            return new string(text.Where(char.IsDigit).ToArray());
        }

        public static string HtmlDecode(this string text)
        {
            return WebUtility.HtmlDecode(text);
        }

        public static bool IsPublicId(this string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;
            // A dashed Guid is 36 characters, so only the 32-digit form reaches TryParse.
            if (text.Length != ConstHelper.SYSTEM_PUBLIC_ID_LENGTH) return false;

            Guid id;
            return Guid.TryParse(text, out id);
        }

        public static bool IsNotPublicId(this string text)
        {
            return !text.IsPublicId();
        }

        public static string JoinWithSystemSeparator(this System.Collections.Generic.IEnumerable<string> items)
        {
            if (items == null) return null;
            var result = new StringBuilder();
            foreach (var item in items)
            {
                result.Append($"{item}{ConstHelper.SYSTEM_SPERATOR}");
            }

            // Each item is followed by the separator and trailing ones are trimmed: [1, 2, 3]
            // gives 1|2|3 and an empty sequence gives an empty string. Trailing empty items vanish
            // too, e.g. ["a", ""] gives a.
            return result.ToString().Trim().TrimEnd(ConstHelper.SYSTEM_SPERATORS);
        }

        public static string JoinWithSystemSeparator(this System.Collections.Generic.IEnumerable<long> items)
        {
            if (items == null) return null;
            var result = new StringBuilder();
            foreach (var item in items)
            {
                result.Append($"{item}{ConstHelper.SYSTEM_SPERATOR}");
            }

            return result.ToString().Trim().TrimEnd(ConstHelper.SYSTEM_SPERATORS);
        }

        public static string JoinWithSystemSeparator(this System.Collections.Generic.IEnumerable<int> items)
        {
            if (items == null) return null;
            var result = new StringBuilder();
            foreach (var item in items)
            {
                result.Append($"{item}{ConstHelper.SYSTEM_SPERATOR}");
            }

            return result.ToString().Trim().TrimEnd(ConstHelper.SYSTEM_SPERATORS);
        }

        public static string JoinWithSystemSeparator(this System.Collections.Generic.IEnumerable<object> items)
        {
            if (items == null) return null;
            var result = new StringBuilder();
            foreach (object item in items)
            {
                result.Append($"{item}{ConstHelper.SYSTEM_SPERATOR}");
            }

            return result.ToString().Trim().TrimEnd(ConstHelper.SYSTEM_SPERATORS);
        }

        public static string CleanInvalidXmlChars(this string text)
        {
            // Null and empty input are returned unchanged.
            if (string.IsNullOrEmpty(text)) return text;

            // Matches unpaired surrogates, control characters other than tab, line feed and
            // carriage return, the C1 range, and U+FEFF, U+FFFE and U+FFFF.
            string regex =
                "(?<![\\uD800-\\uDBFF])[\\uDC00-\\uDFFF]|[\\uD800-\\uDBFF](?![\\uDC00-\\uDFFF])|[\\x00-\\x08\\x0B\\x0C\\x0E-\\x1F\\x7F-\\x9F\\uFEFF\\uFFFE\\uFFFF]";
            return Regex.Replace(text, regex, string.Empty);
        }
    }
}
