/*
 * Wraps LINQ aggregates and membership tests in plain static methods with fixed int, string and
 * decimal? signatures. Each method hands straight to LINQ or a string test, except LeftValue and
 * RightValue, which split the decimal's text at its point.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace zalraria.utils
{
    public static class ExpressionHelper
    {
        /// <summary>
        /// On an empty list Sum and Count return 0, while the int Max, Min and Avg throw
        /// InvalidOperationException; the string Max and Min return null instead.
        /// </summary>
        public static int Sum(List<int> list) => list.Sum();

        // Max value
        public static int Max(List<int> list) => list.Max();

        // Min value
        public static int Min(List<int> list) => list.Min();

        // Count
        public static int Count(List<int> list) => list.Count();

        // Avg
        public static double Avg(List<int> list) => list.Average();

        // Max value
        public static string Max(List<string> list) => list.Max();

        // Min value
        public static string Min(List<string> list) => list.Min();

        // Count
        public static int Count(List<string> list) => list.Count();

        // Any
        public static bool Any(List<int> list, int value) => list.Any(x => x == value);

        // Not Any
        public static bool NotAny(List<int> list, int value) => list.All(x => x != value);

        // Any
        public static bool Any(List<string> list, string value) => list.Any(x => x == value);

        // Not Any
        public static bool NotAny(List<string> list, string value) => list.All(x => x != value);

        // IsBlank
        public static bool IsBlank(string text) => String.IsNullOrWhiteSpace(text);

        // IsNotBlank
        public static bool IsNotBlank(string text) => !IsBlank(text);

        // IsBlank
        public static bool IsBlank(decimal? text) => text == null;

        // IsNotBlank
        public static bool IsNotBlank(decimal? text) => !IsBlank(text);

        // Left
        public static long LeftValue(decimal? value)
        {
            // Null yields 0. The invariant culture fixes '.' as the decimal point whatever the
            // current culture. Example: -12.50 prints as -12.50, so LeftValue returns -12 and
            // RightValue returns 50, since a decimal keeps its trailing zeros.
            if (!value.HasValue) return 0;

            var values = value.Value.ToString(CultureInfo.InvariantCulture).Split('.');

            return long.Parse(values[0]);
        }

        // Right
        public static long RightValue(decimal? value)
        {
            if (!value.HasValue) return 0;

            var values = value.Value.ToString(CultureInfo.InvariantCulture).Split('.');

            // A whole number has no '.' in its text, so its fraction part is 0.
            return values.Length>1 ? long.Parse(values[1]) : 0;
        }

        /// <summary>
        /// Splitting an empty string gives a list with one empty entry.
        /// </summary>
        public static List<string> Split(string value, char parameter) => value.Split(parameter).ToList();
        public static List<string> Split(List<string> value, char parameter) => value.ToList();
    }
}
