/*
 * Tests the API client's record helpers: JSON round trips of RecordDto, reading a value by field
 * public id or by formula name, enum parsing, and formatting each field type's value for a
 * culture.
 */
using System;
using System.Globalization;
using NUnit.Framework;
using Zalraria.ApiClient.Helpers;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;

namespace ZalraRia.Test
{
    [TestFixture]
    public class ApiClientTests
    {
        private const string NameFieldId = "0B6A2E1F9C4D4B7E8A5F3C2D1E0F9A8B";
        private const string LevelItemId = "5E4D3C2B1A0F4E9D8C7B6A5F4E3D2C1B";

        private const string RecordJson = @"{""PublicId"":""9A8B7C6D5E4F40312A1B2C3D4E5F6071"",""Values"":[
            {""FieldPublicId"":""0B6A2E1F9C4D4B7E8A5F3C2D1E0F9A8B"",""FieldFormulaName"":""MUSTERI_ADI"",""FieldTypeId"":1,""Value"":""Ayşe Yılmaz""},
            {""FieldPublicId"":""1C7B3F2A0D5E4C8F9B6A4D3E2F1A0B9C"",""FieldFormulaName"":""SEVIYE"",""FieldTypeId"":12,""Value"":""Altın"",""SelectedItemPublicIds"":""5E4D3C2B1A0F4E9D8C7B6A5F4E3D2C1B""}]}";

        [Test]
        public void W4_RecordJson_MapsValuesByFieldIdAndFormulaName()
        {
            var record = RecordJson.JsonDeserialize<RecordDto>();

            Assert.AreEqual("Ayşe Yılmaz", record.Map(NameFieldId));
            Assert.AreEqual("Altın", record.MapWithFormula("SEVIYE"));
            // With "id", the lookup returns the selected item's public id instead of the display
            // value.
            Assert.AreEqual(LevelItemId, record.MapWithFormula("SEVIYE", "id"));
            // An item public id matches no field, so Map gives an empty string rather than null.
            Assert.AreEqual(string.Empty, record.Map(LevelItemId));
            Assert.AreEqual(FieldTypes.Dropdown.GetId(), record.Values[1].FieldTypeId);
            // ParseEnum matches the name regardless of case.
            Assert.AreEqual(FieldTypes.Dropdown, "dropdown".ParseEnum<FieldTypes>());
            // Serializing and reading back keeps the formula-name lookup working.
            Assert.AreEqual("Altın", record.JsonSerialize().JsonDeserialize<RecordDto>().MapWithFormula("SEVIYE"));
        }

        [Test]
        public void W4_MapWithCulture_FormatsEachFieldType()
        {
            var date = new DateTime(2024, 3, 5, 14, 30, 0);
            var record = new RecordDto();
            // Each value is stored with its field type's name as public id, and the local Map
            // function passes that name back in.
            Add(record, FieldTypes.Text, "1234.5");
            Add(record, FieldTypes.IntegerNumber, 1234.5m, 2, true);
            Add(record, FieldTypes.FormulaNumber, 1234.5m, 1);
            Add(record, FieldTypes.FormulaText, "");
            Add(record, FieldTypes.AutoNumber, 42L);
            Add(record, FieldTypes.Date, date);
            Add(record, FieldTypes.FormulaDate, date);
            Add(record, FieldTypes.DateTime, date);
            Add(record, FieldTypes.FormulaDateTime, date);
            Add(record, FieldTypes.RichTextEditor, "&lt;b&gt;Kalın&lt;/b&gt; &amp; ince");
            Add(record, FieldTypes.Lookup, null);
            var tr = new CultureInfo("tr-TR");

            string Map(FieldTypes type) => record.MapWithCulture(type.ToString(), culture: tr, dateFormat: "dd.MM.yyyy", dateTimeFormat: "dd.MM.yyyy HH:mm");

            // Text is returned unformatted, so its dot stays even under tr-TR.
            Assert.AreEqual("1234.5", Map(FieldTypes.Text));
            // With two decimals and grouping, tr-TR gives a dot for thousands and a comma for
            // decimals; without grouping, only the comma appears.
            Assert.AreEqual("1.234,50", Map(FieldTypes.IntegerNumber));
            Assert.AreEqual("1234,5", Map(FieldTypes.FormulaNumber));
            // An empty formula-text value comes out as 0.
            Assert.AreEqual("0", Map(FieldTypes.FormulaText));
            Assert.AreEqual("42", Map(FieldTypes.AutoNumber));
            // Date types use dateFormat and date-time types use dateTimeFormat, formula variants
            // included.
            Assert.AreEqual("05.03.2024", Map(FieldTypes.Date));
            Assert.AreEqual("05.03.2024", Map(FieldTypes.FormulaDate));
            Assert.AreEqual("05.03.2024 14:30", Map(FieldTypes.DateTime));
            Assert.AreEqual("05.03.2024 14:30", Map(FieldTypes.FormulaDateTime));
            // Rich text is HTML-decoded, and a null lookup value gives an empty string.
            Assert.AreEqual("<b>Kalın</b> & ince", Map(FieldTypes.RichTextEditor));
            Assert.AreEqual(string.Empty, Map(FieldTypes.Lookup));
        }

        private static void Add(RecordDto record, FieldTypes type, object value, int decimalPlaces = 0, bool isThousandSeparator = false)
        {
            record.Values.Add(new FieldValueDto
            {
                FieldPublicId = type.ToString(),
                FieldTypeId = type.GetId(),
                Value = value,
                DecimalPlaces = decimalPlaces,
                IsThousandSeparator = isThousandSeparator
            });
        }
    }
}
