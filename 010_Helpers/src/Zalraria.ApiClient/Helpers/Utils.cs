/*
 * Extension helpers for the API client: case-insensitive enum parsing, JSON conversion with local
 * time zone handling, a check for 32-character GUID text, and four ways to read one field's value
 * from a RecordDto. The Map methods take the first value whose field public id or formula name
 * matches. The culture variants then reformat numbers, dates and rich text according to the
 * value's field type, using the culture and format strings the caller passes. No state is shared
 * between calls.
 */
using Newtonsoft.Json;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System;
using System.Linq;
using System.Globalization;
using System.Net;

namespace Zalraria.ApiClient.Helpers
{
    public static class Utils
    {
        public static T ParseEnum<T>(this string value)
        {
            // The third argument makes the match ignore case, so "active" and "Active" give the
            // same member; text that names no member of T throws.
            return (T)Enum.Parse(typeof(T), value, true);
        }
        public static T JsonDeserialize<T>(this string value)
        {
            // Local time zone handling converts parsed date values to the machine's local time.
            return JsonConvert.DeserializeObject<T>(value, new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Local,
            });
        }
        public static string JsonSerialize<T>(this T value)
        {
            // Dates are written after conversion to local time, matching how JsonDeserialize reads
            // them.
            return JsonConvert.SerializeObject(value, new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Local,
            });
        }
        public static bool IsPublicId(this string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;
            // Only the 32-digit form without hyphens or braces passes, so a 36-character
            // hyphenated GUID returns false.
            if (text.Length != 32)
                return false;
            return Guid.TryParse(text, out _);
        }
        public static string Map(this RecordDto item, string fieldPublicId, string type="string")
        {
            string value = string.Empty;
            // Only the first matching value is used; later duplicates with the same field id are
            // ignored.
            var obj = item.Values.FirstOrDefault(x => x.FieldPublicId == fieldPublicId);

            if (obj is null)
                return value;

            // Any type other than "string" returns the selected item ids instead of the raw value.
            if (type == "string")
                value = obj.Value?.ToString() ?? string.Empty;
            else
                value = obj.SelectedItemPublicIds ?? string.Empty;

            return value;
        }
        public static string MapWithCulture(this RecordDto item, string fieldPublicId, string type = "string", CultureInfo culture = null, string dateFormat = "d", string dateTimeFormat = "G")
        {
            string value = string.Empty;
            var obj = item.Values.FirstOrDefault(x => x.FieldPublicId == fieldPublicId);

            if (obj is null)
                return value;

            if (type == "string")
                value = obj.Value?.ToString() ?? string.Empty;
            else
                value = obj.SelectedItemPublicIds ?? string.Empty;

            // With no raw value the method returns the result above unformatted, which is the
            // selected ids or an empty string.
            if (obj.Value == null)
                return value;

            if (obj.FieldTypeId == FieldTypes.IntegerNumber.GetId() ||
                obj.FieldTypeId == FieldTypes.FormulaText.GetId() ||
                obj.FieldTypeId == FieldTypes.FormulaNumber.GetId())
            {
                // The format string combines N or F with the decimal places: with a thousand
                // separator and two places 1234.5 uses "N2" and gives "1,234.50" in en-US,
                // otherwise "F2" gives "1234.50". An empty value text yields "0". A null culture
                // uses the current culture.
                value = !string.IsNullOrEmpty(value) ? Convert.ToDecimal(obj.Value).ToString($"{(obj.IsThousandSeparator ? "N" : "F")}{obj.DecimalPlaces}", culture) : "0";
            }
            else if (obj.FieldTypeId == FieldTypes.AutoNumber.GetId())
            {
                // The "###" pattern has no decimal part, so 42.0 formats as "42".
                value = Convert.ToDecimal(obj.Value).ToString("###", culture);
            }
            else if (obj.FieldTypeId == FieldTypes.Date.GetId() || obj.FieldTypeId == FieldTypes.FormulaDate.GetId())
            {
                // An empty value text skips date parsing and keeps the value set above.
                if (!string.IsNullOrEmpty(obj.Value.ToString()))
                {
                    // The default "d" is the culture's short date pattern.
                    value = Convert.ToDateTime(obj.Value).ToString(dateFormat, culture);
                }
            }
            else if (obj.FieldTypeId == FieldTypes.DateTime.GetId() || obj.FieldTypeId == FieldTypes.FormulaDateTime.GetId())
            {
                if (!string.IsNullOrEmpty(obj.Value.ToString()))
                {
                    // The default "G" is the culture's general date with long time.
                    value = Convert.ToDateTime(obj.Value).ToString(dateTimeFormat, culture);
                }
            }
            else if (obj.FieldTypeId == FieldTypes.RichTextEditor.GetId())
            {
                // Decodes HTML entities, for example "&amp;" becomes "&".
                value = WebUtility.HtmlDecode(obj.Value?.ToString());
            }

            return value;
        }

        /// <summary>
        /// Same lookup and type rule as Map, but matches the field by its formula name.
        /// </summary>
        public static string MapWithFormula(this RecordDto item, string fieldFormula, string type = "string")
        {
            string value = string.Empty;
            FieldValueDto obj = item.Values.FirstOrDefault(x => x.FieldFormulaName == fieldFormula);

            if (obj is null)
                return value;

            if (type == "string")
                value = obj.Value?.ToString() ?? string.Empty;
            else
                value = obj.SelectedItemPublicIds ?? string.Empty;

            return value;
        }
        /// <summary>
        /// Same formatting rules as MapWithCulture, but the field is found by formula name.
        /// </summary>
        public static string MapWithFormulaCulture(this RecordDto item, string fieldFormula, string type = "string", CultureInfo culture = null, string dateFormat = "d", string dateTimeFormat = "G")
        {
            string value = string.Empty;
            var obj = item.Values.FirstOrDefault(x => x.FieldFormulaName == fieldFormula);

            if (obj is null)
                return value;

            if (type == "string")
                value = obj.Value?.ToString() ?? string.Empty;
            else
                value = obj.SelectedItemPublicIds ?? string.Empty;

            if (obj.Value == null)
                return value;

            if (obj.FieldTypeId == FieldTypes.IntegerNumber.GetId() ||
                obj.FieldTypeId == FieldTypes.FormulaText.GetId() ||
                obj.FieldTypeId == FieldTypes.FormulaNumber.GetId())
            {
                value = !string.IsNullOrEmpty(value) ? Convert.ToDecimal(obj.Value).ToString($"{(obj.IsThousandSeparator ? "N" : "F")}{obj.DecimalPlaces}", culture) : "0";
            }
            else if (obj.FieldTypeId == FieldTypes.AutoNumber.GetId())
            {
                value = Convert.ToDecimal(obj.Value).ToString("###", culture);
            }
            else if (obj.FieldTypeId == FieldTypes.Date.GetId() || obj.FieldTypeId == FieldTypes.FormulaDate.GetId())
            {
                if (!string.IsNullOrEmpty(obj.Value.ToString()))
                {
                    value = Convert.ToDateTime(obj.Value).ToString(dateFormat, culture);
                }
            }
            else if (obj.FieldTypeId == FieldTypes.DateTime.GetId() || obj.FieldTypeId == FieldTypes.FormulaDateTime.GetId())
            {
                if (!string.IsNullOrEmpty(obj.Value.ToString()))
                {
                    value = Convert.ToDateTime(obj.Value).ToString(dateTimeFormat, culture);
                }
            }
            else if (obj.FieldTypeId == FieldTypes.RichTextEditor.GetId())
            {
                value = WebUtility.HtmlDecode(obj.Value?.ToString());
            }

            return value;
        }
    }
}
