/*
 * Keeps records of custom objects as one RecordValue string per field, with RowNumber null for
 * plain fields and the row index for table cells, all through one context. Writes go through Save:
 * Check turns each given value into its stored text with Keep and collects errors, then the record
 * is saved so a new one gets an Id, then its values. Reads go through ToDto, which turns stored
 * text back into typed values and labels. GetRecordsWithFilter filters in memory, evaluating a
 * view filter's expression with Or, And, Atom and Matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Zalbeno.Common.Models;
using zalraria.business.contract;
using Zalbeno.Common.Helpers;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using zalraria.business.Entities;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business
{
    public class RecordService : IRecordService
    {
        private readonly ZalraRiaDbContext _context;

        public RecordService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        // null when the object has no record with this PublicId
        public RecordDto GetRecord(ItemRequest request)
        {
            var record = _context.Records.FirstOrDefault(x => x.CustomObjectId == request.CustomObjectId && x.PublicId == request.PublicId);
            return record == null ? null : ToDto(record, Fields(record.CustomObjectId));
        }

        public RecordDto GetRecordByUniqueField(ItemRequest request)
        {
            // Here request.PublicId names the field, not a record; an unknown or inactive field
            // gives null.
            var field = Fields(request.CustomObjectId).FirstOrDefault(x => x.PublicId == request.PublicId);
            if (field == null) return null;

            // The value is normalized the way Check stores it; for example, "1,5" typed in a
            // comma-decimal culture is searched as "1.5". A value that does not suit the field is
            // searched as given.
            var value = Keep(field, request.Value.Trim(), request.CurrentCulture) ?? request.Value;
            // Only plain values (RowNumber null) count, so a match inside a table row does not
            // find the record.
            var record = _context.Records.FirstOrDefault(x => x.CustomObjectId == request.CustomObjectId &&
                _context.RecordValues.Any(v => v.RecordId == x.Id && v.FieldId == field.Id && v.RowNumber == null && v.Value == value));
            return record == null ? null : ToDto(record, Fields(record.CustomObjectId));
        }

        public RecordResponse CreateRecord(RecordRequest request)
        {
            if (request.IsNotValid()) return new RecordResponse { RecordId = request.PublicId, Message = "request_not_valid" };

            var record = new Record { CustomObjectId = request.CustomObjectId, PublicId = request.PublicId };
            // A new Record has Id 0, which makes Save check it as a whole record and add it.
            return Save(record, request.FieldsValues, request.TablesValues, request.CurrentUserId, request.CurrentCulture);
        }

        public RecordResponse UpdateRecord(UpdateRecordRequest request)
        {
            var record = _context.Records.FirstOrDefault(x => x.CustomObjectId == request.CustomObjectId && x.PublicId == request.PublicId);
            if (record == null) return new RecordResponse { RecordId = request.PublicId, Message = "record_not_found" };

            return Save(record, request.FieldsValues, request.TablesValues, request.CurrentUserId, request.CurrentCulture);
        }

        // The values (by field FormulaName) checked as a new record's would be, nothing saved.
        public RecordResponse ValidateRecord(ValidateRecordRequest request)
        {
            var response = new RecordResponse();
            var fields = Fields(request.CustomObjectId);
            // Values are keyed by FormulaName here, and names of unknown or inactive fields are
            // dropped; isWhole true also reports required fields that were not given.
            Check(fields, 0, fields.Where(x => request.Values.ContainsKey(x.FormulaName)).ToDictionary(x => x, x => (object)request.Values[x.FormulaName]),
                true, response, request.CurrentCulture);
            return response;
        }

        public bool DeleteRecord(DeleteRequest request)
        {
            var record = _context.Records.FirstOrDefault(x => x.CustomObjectId == request.CustomObjectId && x.PublicId == request.PublicId);
            if (record == null) return false;

            // The values are removed together with the record in one SaveChanges, so none is left
            // pointing at a deleted record.
            _context.RecordValues.RemoveRange(_context.RecordValues.Where(x => x.RecordId == record.Id));
            _context.Records.Remove(record);
            _context.SaveChanges();
            return true;
        }

        // The records of the lookup object (Id) whose display value is Value.
        public IList<RecordDto> GetLookupRecordsWithFieldValue(ItemRequest request)
        {
            // request.Id is the lookup object; without a display field there is nothing to match
            // on, so the list is empty.
            var display = DisplayField(request.Id);
            if (display == null) return new List<RecordDto>();

            var fields = Fields(request.Id);
            // Matches the stored display text of plain values exactly; ToList runs the query
            // before ToDto, which queries the context for each record.
            return _context.Records.Where(x => x.CustomObjectId == request.Id &&
                    _context.RecordValues.Any(v => v.RecordId == x.Id && v.FieldId == display.Id && v.RowNumber == null && v.Value == request.Value))
                .ToList().Select(x => ToDto(x, fields)).ToList();
        }

        internal List<Field> Fields(long customObjectId)
        {
            // Only active fields, so every check and read here ignores values of inactive fields.
            return _context.Fields.Where(x => x.CustomObjectId == customObjectId && x.IsActive).ToList();
        }

        // The field whose value names a record: the object's required field.
        internal Field DisplayField(long customObjectId)
        {
            // The object's RequiredFieldFormulaName picks the field; this field lookup does not
            // filter on IsActive.
            var formulaName = _context.CustomObjects.Where(x => x.Id == customObjectId).Select(x => x.RequiredFieldFormulaName).FirstOrDefault();
            return _context.Fields.FirstOrDefault(x => x.CustomObjectId == customObjectId && x.FormulaName == formulaName);
        }

        internal string DisplayValue(long recordId, Field display)
        {
            // Null when there is no display field or the record has no plain value for it.
            return display == null ? null : _context.RecordValues.Where(x => x.RecordId == recordId && x.FieldId == display.Id && x.RowNumber == null)
                .Select(x => x.Value).FirstOrDefault();
        }

        // Saves a new record (Id 0) or the given values of an existing one; table values replace the table's rows.
        internal RecordResponse Save(Record record, Dictionary<long, object> fieldsValues, Dictionary<long, List<TableFormData>> tablesValues,
            long userId, CultureInfo culture)
        {
            var response = new RecordResponse { RecordId = record.PublicId };
            var fields = Fields(record.CustomObjectId);
            // Given values for unknown or inactive field ids are dropped; only a new record (Id 0)
            // is checked as a whole for missing required fields.
            var values = Check(fields, record.Id, fields.Where(x => fieldsValues.ContainsKey(x.Id)).ToDictionary(x => x, x => fieldsValues[x.Id]),
                record.Id == 0, response, culture);
            if (!response.IsOk) return response;

            if (record.Id == 0)
            {
                record.CreatedBy = userId;
                record.CreatedAt = DateTime.Now;
                record.IsActive = true;
                _context.Records.Add(record);
            }
            else
            {
                record.UpdatedBy = userId;
                record.UpdatedAt = DateTime.Now;
            }
            // Version goes up on every successful save, whether new or updated.
            record.Version++;
            // This first save gives a new record its database Id, which the RecordValues below
            // need as RecordId.
            _context.SaveChanges();

            foreach (var pair in values)
            {
                var fieldId = pair.Key.Id;
                var value = _context.RecordValues.FirstOrDefault(x => x.RecordId == record.Id && x.FieldId == fieldId && x.RowNumber == null);
                // For each field: a value with no stored row adds one, null deletes the stored
                // row, and anything else overwrites it; fields not given keep their values. Check
                // maps a blank optional value to null, so clearing a field deletes its row.
                if (value == null && pair.Value != null) _context.RecordValues.Add(new RecordValue { RecordId = record.Id, FieldId = fieldId, Value = pair.Value });
                else if (value != null && pair.Value == null) _context.RecordValues.Remove(value);
                else if (value != null) value.Value = pair.Value;
            }

            foreach (var table in tablesValues)
            {
                // Columns are the active fields of this table; cells keyed by any other PublicId
                // are skipped.
                var columns = fields.Where(x => x.TableId == table.Key).ToList();
                var columnIds = columns.Select(x => x.Id).ToList();
                // Every stored cell of the table's columns is deleted, and the given rows are
                // written again with RowNumber 0, 1, 2 and so on; blank cells get no row. A table
                // absent from tablesValues keeps its rows.
                _context.RecordValues.RemoveRange(_context.RecordValues.Where(x => x.RecordId == record.Id && columnIds.Contains(x.FieldId)));
                for (var row = 0; row < table.Value.Count; row++)
                {
                    foreach (var cell in table.Value[row].RowRecord)
                    {
                        var column = columns.FirstOrDefault(x => x.PublicId == cell.Key);
                        if (column != null && !string.IsNullOrWhiteSpace(cell.Value))
                            _context.RecordValues.Add(new RecordValue { RecordId = record.Id, FieldId = column.Id, RowNumber = row, Value = cell.Value });
                    }
                }
            }

            // The values and table cells are written by this second save; the record itself was
            // already saved by the first.
            _context.SaveChanges();
            response.Message = "record_saved";
            return response;
        }

        // Checks the values given (and for a whole record that each required field has one); returns them as they are kept.
        private Dictionary<Field, string> Check(List<Field> fields, long recordId, Dictionary<Field, object> values, bool isWhole,
            RecordResponse response, CultureInfo culture)
        {
            var result = new Dictionary<Field, string>();
            // Table fields hold no value of their own; their cells are handled by Save.
            foreach (var pair in values.Where(x => x.Key.FieldTypeId != FieldTypes.Table.GetId()))
            {
                var field = pair.Key;
                // The value is turned into invariant-culture text and trimmed; null or blank text
                // counts as no value.
                var text = (Convert.ToString(pair.Value, CultureInfo.InvariantCulture) ?? "").Trim();
                var value = text.Length == 0 ? null : Keep(field, text, culture);

                // Errors are checked in this order: text that does not suit the type, a missing
                // required value, then a value another record's plain value already holds. Only a
                // value passing all three goes into the result; for a blank optional field it is
                // null.
                if (text.Length > 0 && value == null)
                    response.Errors.Add(Error(field, text, "value_not_valid"));
                else if (value == null && field.IsRequired)
                    response.Errors.Add(Error(field, text, "value_required"));
                else if (value != null && field.IsUnique && _context.RecordValues.Any(x => x.FieldId == field.Id && x.RowNumber == null && x.Value == value && x.RecordId != recordId))
                    response.Errors.Add(Error(field, text, "value_not_unique"));
                else
                    result[field] = value;
            }

            // For a whole record, a required field outside any table that was not given at all is
            // missing too; one given blank was already reported above.
            if (isWhole)
                foreach (var field in fields.Where(x => x.IsRequired && x.TableId == null && !values.ContainsKey(x)))
                    response.Errors.Add(Error(field, null, "value_required"));

            response.IsOk = !response.Errors.Any();
            return result;
        }

        private static ValidationResult Error(Field field, string value, string message)
        {
            return new ValidationResult { FieldPublicId = field.PublicId, FieldName = field.Name, Value = value, Message = message };
        }

        // A value as it is kept, or null when it does not suit the field's type: numbers and dates in the invariant culture,
        // booleans as True/False, dropdown and predefined fields as the PublicId of their item, lookups as the PublicIds of
        // the chosen records joined with "|".
        private string Keep(Field field, string text, CultureInfo culture)
        {
            decimal number;
            DateTime date;
            bool flag;
            culture = culture ?? CultureInfo.InvariantCulture;
            switch ((FieldTypes)field.FieldTypeId)
            {
                case FieldTypes.Number:
                case FieldTypes.Percent:
                    // Invariant parsing is tried first, then the given culture. With tr-TR, "1,5"
                    // fails the invariant Float parse, which allows no comma, then parses as 1.5
                    // and is kept as "1.5".
                    return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ||
                           decimal.TryParse(text, NumberStyles.Number, culture, out number)
                        ? number.ToString(CultureInfo.InvariantCulture) : null;
                case FieldTypes.Date:
                case FieldTypes.DateTime:
                    // Dates are also tried invariant first; Date fields keep only the day part,
                    // and DateTime fields keep the time to the second.
                    return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
                           DateTime.TryParse(text, culture, DateTimeStyles.None, out date)
                        ? date.ToString(field.FieldTypeId == FieldTypes.Date.GetId() ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss") : null;
                case FieldTypes.Checkbox:
                    // bool.TryParse ignores case, so "TRUE" is kept as "True".
                    return bool.TryParse(text, out flag) ? flag.ToString() : null;
                case FieldTypes.Email:
                    return EmailHelper.IsEmail(text) ? text : null;
                case FieldTypes.SelectList:
                    // The text must be the PublicId of one of this field's items.
                    return _context.FieldItems.Any(x => x.FieldId == field.Id && x.PublicId == text) ? text : null;
                case FieldTypes.Predefined:
                    // The text must be an item PublicId of the predefined list the field names by
                    // PredefinedPublicId.
                    return _context.PredefinedItems.Any(x => x.PublicId == text &&
                        _context.Predefineds.Any(p => p.Id == x.PredefinedId && p.PublicId == field.PredefinedPublicId)) ? text : null;
                case FieldTypes.Lookup:
                    // Empty parts and duplicates are dropped before counting: "a||b|a" becomes
                    // keys a and b. It is kept as "a|b" only when the lookup object has as many
                    // records with those PublicIds as there are keys.
                    var keys = text.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
                    return _context.Records.Count(x => x.CustomObjectId == field.LookupObjectId && keys.Contains(x.PublicId)) == keys.Count
                        ? string.Join("|", keys) : null;
                default:
                    return text;
            }
        }

        // The record's values: numbers, dates and booleans typed, item fields with their labels and their keys.
        internal RecordDto ToDto(Record record, List<Field> fields)
        {
            var dto = new RecordDto { Id = record.Id, PublicId = record.PublicId, IsActive = record.IsActive };
            var display = DisplayField(record.CustomObjectId);
            // Each plain value of an active field becomes one FieldValueDto; the display field's
            // value also gives the DTO its Name.
            foreach (var value in _context.RecordValues.Where(x => x.RecordId == record.Id && x.RowNumber == null).ToList())
            {
                var field = fields.FirstOrDefault(x => x.Id == value.FieldId);
                // Values of fields not in the list, such as inactive ones, are skipped.
                if (field == null) continue;
                if (field == display) dto.Name = value.Value;

                var fieldValue = new FieldValueDto
                {
                    FieldPublicId = field.PublicId,
                    FieldFormulaName = field.FormulaName,
                    FieldTypeId = field.FieldTypeId,
                    Value = value.Value,
                    DecimalPlaces = field.DecimalPlaces,
                    IsThousandSeparator = field.IsThousandSeparator
                };
                var keys = value.Value.Split('|').ToList();
                switch ((FieldTypes)field.FieldTypeId)
                {
                    case FieldTypes.Number:
                    case FieldTypes.Percent:
                        // Stored text is in the invariant form Keep wrote, so it parses back with
                        // the invariant culture.
                        fieldValue.Value = decimal.Parse(value.Value, CultureInfo.InvariantCulture);
                        break;
                    case FieldTypes.Date:
                    case FieldTypes.DateTime:
                        fieldValue.Value = DateTime.Parse(value.Value, CultureInfo.InvariantCulture);
                        break;
                    case FieldTypes.Checkbox:
                        fieldValue.Value = bool.Parse(value.Value);
                        break;
                    case FieldTypes.SelectList:
                        // Item fields keep their stored key in SelectedItemPublicIds and show the
                        // item's Name as Value.
                        fieldValue.SelectedItemPublicIds = value.Value;
                        fieldValue.Value = _context.FieldItems.Where(x => x.FieldId == field.Id && x.PublicId == value.Value).Select(x => x.Name).FirstOrDefault();
                        break;
                    case FieldTypes.Predefined:
                        fieldValue.SelectedItemPublicIds = value.Value;
                        fieldValue.Value = _context.PredefinedItems.Where(x => x.PublicId == value.Value).Select(x => x.Name).FirstOrDefault();
                        break;
                    case FieldTypes.Lookup:
                        // A lookup shows the chosen records' display values joined with ", ",
                        // while the "|"-joined keys stay in SelectedItemPublicIds.
                        var lookupDisplay = DisplayField(field.LookupObjectId ?? 0);
                        fieldValue.SelectedItemPublicIds = value.Value;
                        fieldValue.Value = string.Join(", ", _context.Records.Where(x => keys.Contains(x.PublicId)).ToList()
                            .Select(x => DisplayValue(x.Id, lookupDisplay)));
                        break;
                }

                dto.Values.Add(fieldValue);
            }

            return dto;
        }

        // The object's records the view filter (PublicId) lets through, child records of ParentRecordId (held by a lookup
        // field, in a table row for a table relation), holding the search text; ordered by a field and paged from 0.
        public PagedDto<RecordDto> GetRecordsWithFilter(FilteredRequest request)
        {
            var fields = Fields(request.CustomObjectId);
            // All of the object's records are loaded, and every later step runs in memory, in Id
            // order until a field ordering is applied.
            var records = _context.Records.Where(x => x.CustomObjectId == request.CustomObjectId).OrderBy(x => x.Id).ToList();

            if (!string.IsNullOrWhiteSpace(request.ParentRecordId))
            {
                // Lookup fields inside a table count only for a table relation, and those outside
                // only otherwise.
                var lookupIds = fields.Where(x => x.FieldTypeId == FieldTypes.Lookup.GetId() && x.TableId.HasValue == request.IsTableRelation).Select(x => x.Id).ToList();
                var parent = request.ParentRecordId;
                // The database narrows values by substring, then the exact "|" split keeps only
                // whole keys: parent "ab" passes "xab|c" in the first step but not the second.
                var childIds = _context.RecordValues.Where(x => lookupIds.Contains(x.FieldId) && x.Value.Contains(parent)).ToList()
                    .Where(x => x.Value.Split('|').Contains(parent)).Select(x => x.RecordId).ToList();
                records = records.Where(x => childIds.Contains(x.Id)).ToList();
            }

            // The filter is found by company and PublicId, and it is applied only when it belongs
            // to this object.
            var filter = new ViewFilterService(_context).Find(request.CurrentCompanyId, request.PublicId);
            var dtos = records.Select(x => ToDto(x, fields)).ToList();
            if (filter != null && filter.CustomObjectId == request.CustomObjectId)
                dtos = Filter(dtos, filter, fields);

            // A record matches the search when any of its values, as invariant text or as the
            // label for item and lookup fields, contains it, ignoring case.
            if (!string.IsNullOrWhiteSpace(request.Value))
                dtos = dtos.Where(x => x.Values.Any(v => Convert.ToString(v.Value, CultureInfo.InvariantCulture)
                    .IndexOf(request.Value, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();

            // The request's ordering field takes precedence over the filter's; the direction comes
            // from the request in both cases.
            var ordering = fields.FirstOrDefault(x => x.PublicId == (request.OrderingFieldPublicId ?? filter?.OrderingFieldPublicId));
            if (ordering != null)
            {
                // Records with no value for that field get a null key, which
                // Comparer<object>.Default sorts before any value.
                Func<RecordDto, object> key = x => x.Values.FirstOrDefault(v => v.FieldPublicId == ordering.PublicId)?.Value;
                dtos = (request.IsAscending ? dtos.OrderBy(key, Comparer<object>.Default) : dtos.OrderByDescending(key, Comparer<object>.Default)).ToList();
            }

            // Pages count from 0: PageNumber 2 with PageSize 10 skips 20 records and takes the
            // next 10. A PageSize of 0 or less returns every record. The total passed on is the
            // count before paging.
            var page = request.PageSize > 0 ? dtos.Skip(request.PageNumber * request.PageSize).Take(request.PageSize).ToList() : dtos;
            return new PagedDto<RecordDto>(request.PageNumber, request.PageSize, dtos.Count, page);
        }

        // The records the filter's criteria let through: all of them, or as its expression ("1 AND (2 OR 3)") joins them.
        internal List<RecordDto> Filter(List<RecordDto> records, ViewFilter filter, List<Field> fields)
        {
            var criterias = _context.ViewFilterCriterias.Where(x => x.ViewFilterId == filter.Id).ToList();
            // A filter with no criteria lets every record through.
            if (!criterias.Any()) return records;

            // Without an expression, all criteria must hold: numbers 1, 2 and 3 give "1 AND 2 AND
            // 3".
            var expression = string.IsNullOrWhiteSpace(filter.CriteriaExpression)
                ? string.Join(" AND ", criterias.Select(x => x.Number))
                : filter.CriteriaExpression;
            // Braces count as parentheses, and other characters such as spaces are dropped; "1 and
            // {2 or 3}" becomes 1, AND, (, 2, OR, 3, ).
            var tokens = Regex.Matches(expression.Replace('{', '(').Replace('}', ')'), @"\d+|\(|\)|[A-Za-z]+").Cast<Match>().Select(x => x.Value.ToUpperInvariant()).ToList();
            return records.Where(record =>
            {
                var position = 0;
                // Each record is parsed from the first token. A number stands for every criterion
                // with that Number, and all of them must match; a number with no criterion is
                // true, since All over an empty set is true.
                return Or(tokens, ref position, number => criterias.Where(x => x.Number == number).All(x => Matches(record, x, fields)));
            }).ToList();
        }

        private static bool Or(List<string> tokens, ref int position, Func<int, bool> criteria)
        {
            // OR is the lowest level: "1 OR 2 AND 3" reads as 1 OR (2 AND 3), because each operand
            // of OR is parsed by And.
            var result = And(tokens, ref position, criteria);
            while (position < tokens.Count && tokens[position] == "OR")
            {
                position++;
                // The operand is parsed before it is combined, so position always moves past it
                // whatever the result so far.
                result = And(tokens, ref position, criteria) | result;
            }
            return result;
        }

        private static bool And(List<string> tokens, ref int position, Func<int, bool> criteria)
        {
            var result = Atom(tokens, ref position, criteria);
            while (position < tokens.Count && tokens[position] == "AND")
            {
                position++;
                result = Atom(tokens, ref position, criteria) & result;
            }
            return result;
        }

        private static bool Atom(List<string> tokens, ref int position, Func<int, bool> criteria)
        {
            // A parenthesis opens a nested OR expression; after it, the next token, taken as the
            // closing parenthesis, is stepped over.
            if (tokens[position] == "(")
            {
                position++;
                var result = Or(tokens, ref position, criteria);
                position++;
                return result;
            }
            return criteria(int.Parse(tokens[position++]));
        }

        // A criterion on the record's value: numbers and dates compared as such, item fields by their keys, text ignoring case.
        private bool Matches(RecordDto record, ViewFilterCriteria criteria, List<Field> fields)
        {
            // A criterion on an unknown or inactive field matches nothing, whatever the operator.
            var field = fields.FirstOrDefault(x => x.PublicId == criteria.FieldPublicId);
            var value = record.Values.FirstOrDefault(x => x.FieldPublicId == criteria.FieldPublicId);
            if (field == null) return false;

            // The record side is the item keys for item fields and the invariant text otherwise; a
            // missing value gives "".
            var text = value == null ? "" : value.SelectedItemPublicIds ?? Convert.ToString(value.Value, CultureInfo.InvariantCulture);
            // The criterion value is brought into stored form with Keep, for example a date into
            // "yyyy-MM-dd" for a Date field; if it does not suit the field, the raw value is used.
            var given = Keep(field, (criteria.Value ?? "").Trim(), CultureInfo.InvariantCulture) ?? criteria.Value ?? "";
            int comparison;
            decimal givenNumber;
            DateTime givenDate;
            // Numbers and dates are compared as values when both sides parse, so 9 is less than
            // 10. Otherwise they are compared as text ignoring case, where "9" sorts after "10".
            if (value?.Value is decimal && decimal.TryParse(given, NumberStyles.Float, CultureInfo.InvariantCulture, out givenNumber))
                comparison = Comparer<object>.Default.Compare(value.Value, givenNumber);
            else if (value?.Value is DateTime && DateTime.TryParse(given, CultureInfo.InvariantCulture, DateTimeStyles.None, out givenDate))
                comparison = Comparer<object>.Default.Compare(value.Value, givenDate);
            else
                comparison = string.Compare(text, given, StringComparison.CurrentCultureIgnoreCase);

            switch (criteria.OperatorPublicId)
            {
                // equals also holds when one of the "|"-joined keys equals the given value, so a
                // lookup holding "a|b" equals "b".
                case "equals": return comparison == 0 || text.Split('|').Contains(given);
                case "notEquals": return comparison != 0 && !text.Split('|').Contains(given);
                case "contains": return text.IndexOf(given, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case "notContains": return text.IndexOf(given, StringComparison.CurrentCultureIgnoreCase) < 0;
                case "startsWith": return text.StartsWith(given, StringComparison.CurrentCultureIgnoreCase);
                // Ordering operators need a value on the record; a missing one fails them but
                // counts as empty for isEmpty.
                case "greaterThan": return value != null && comparison > 0;
                case "greaterOrEquals": return value != null && comparison >= 0;
                case "lessThan": return value != null && comparison < 0;
                case "lessOrEquals": return value != null && comparison <= 0;
                case "isEmpty": return text.Length == 0;
                case "isNotEmpty": return text.Length > 0;
                default: return false;
            }
        }

        #region Not used by the API
        public RecordDto GetRecordIncludeDeleted(ItemRequest request) => throw new NotImplementedException();
        public PagedDto<RecordDto> GetRecordsWithFilterQuery(QueryBuilderRequest request) => throw new NotImplementedException();
        public RecordResponse CloneRecord(CloneRecordRequest request) => throw new NotImplementedException();
        public bool IsRecordDeletable(ItemActionRequest request) => throw new NotImplementedException();
        public bool ChangeStatusRecord(ChangeStatusRequest request) => throw new NotImplementedException();
        public dynamic GetFormulaResult(FormulaCalculationRequest request) => throw new NotImplementedException();
        public ExportRecordsResponse ExportRecords(ExportRecordsRequest request) => throw new NotImplementedException();
        public RecordHistoryResponse GetRecordLogs(RecordHistoryRequest request) => throw new NotImplementedException();
        public RecordHistoryResponse GetRecordLogsForUsers(RecordHistorySearchRequest request) => throw new NotImplementedException();
        public IList<RecordDto> GetFilterRecords(FilteredRequest request) => throw new NotImplementedException();
        public IList<string> GetRecordsPublicIdsWithFilter(FilteredRequest request) => throw new NotImplementedException();
        public bool CalculateAndUpdateRollupFieldValue(CalculateUpdateValueRequest request) => throw new NotImplementedException();
        public byte[] GetRecordLogsForUsersExcel(RecordHistorySearchRequest request) => throw new NotImplementedException();
        public Zalbeno.Common.Models.UserTriggerResponse BusinessRuleTrigger(UserTriggerRequest request) => throw new NotImplementedException();
        public bool InsertBulkUpdateLog(BulkUpdateLogRequest request) => throw new NotImplementedException();
        public List<HolidayDto> GetWorkingDays(WorkingDaysRequest request) => throw new NotImplementedException();
        public string GetRecordsWithFilterQueryString(QueryBuilderRequest request) => throw new NotImplementedException();
        #endregion
    }
}
