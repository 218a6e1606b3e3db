/*
 * Tests the record and document endpoints of the API against one customer object and one dealer
 * object that are written to the database once for the whole fixture. ObjectsFixture keeps the
 * public ids and Field entities of those objects in protected fields, so the tests can address
 * fields either by entity or by formula name. Values turns alternating field/value arguments into
 * request parameters. CreateCustomer saves a fully filled customer through Api().Record and
 * returns its new id, and ValueOf reads one field of a saved record back. Because every test
 * shares the same rows and Title is unique, each test that saves a customer gives it a title no
 * other test uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using NUnit.Framework;
using Zalbeno.Common.Models;
using zalraria.api.contract;
using zalraria.api.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Response;
using zalraria.business.Entities;

namespace ZalraRia.Api.Test
{
    // A customer object with a field of each kind the records use, and a dealer object its lookup points at.
    public abstract class ObjectsFixture : ApiFixture
    {
        /// <summary>
        /// Public ids of the two objects and of the two dealer records, filled in by CreateObjects.
        /// They are the CustomObjectId and lookup values sent in requests.
        /// </summary>
        protected string Customer, Dealer, North, South;
        /// <summary>
        /// Field entities of the customer object, except Product and Count, which are the columns
        /// of the Lines table. Tests pass these to Values as keys and compare their PublicId with
        /// the ids in responses.
        /// </summary>
        protected Field Title, Amount, Day, Kind, City, DealerField, Active, Lines, Product, Count;
        protected FieldItem Corporate, Personal;
        protected PredefinedItem Izmir;

        /// <summary>
        /// Runs once before all tests of the fixture, so every test sees and adds to the same
        /// objects, fields, items and dealer records.
        /// </summary>
        [OneTimeSetUp]
        public void CreateObjects()
        {
            using (var context = Context())
            {
                var customer = context.CustomObjects.Add(new CustomObject { CompanyId = 1, PublicId = NewId(), Name = "Müşteri", FormulaName = "MUSTERI", RequiredFieldFormulaName = "UNVAN", IsActive = true });
                var dealer = context.CustomObjects.Add(new CustomObject { CompanyId = 1, PublicId = NewId(), Name = "Bayi", FormulaName = "BAYI", RequiredFieldFormulaName = "AD", IsActive = true });
                var cities = context.Predefineds.Add(new Predefined { CompanyId = 1, PublicId = NewId(), Name = "Şehirler" });
                // Saved before any field is added, because the fields and items below take
                // customer.Id, dealer.Id and cities.Id as keys.
                context.SaveChanges();
                Customer = customer.PublicId;
                Dealer = dealer.PublicId;

                // Applies the optional setter before the field is added, and saves each field on
                // its own. That matters because later steps read a field's Id: Kind.Id for its
                // items and Lines.Id as the TableId of Product and Count.
                Field Add(long objectId, string name, string formulaName, FieldTypes_ type, Action<Field> set = null)
                {
                    var field = new Field { CustomObjectId = objectId, PublicId = NewId(), Name = name, FormulaName = formulaName, FieldTypeId = (int)type, IsActive = true };
                    set?.Invoke(field);
                    context.Fields.Add(field);
                    context.SaveChanges();
                    return field;
                }

                // UNVAN is the customer object's RequiredFieldFormulaName, and J6 expects the
                // record's Name to equal this value. Its uniqueness is what J9 and J12 trip with a
                // repeated title.
                Title = Add(customer.Id, "Ünvan", "UNVAN", FieldTypes_.Text, x => { x.IsRequired = true; x.IsUnique = true; });
                // J8 expects FileInfo to return this default "0" as the field's value.
                Amount = Add(customer.Id, "Tutar", "TUTAR", FieldTypes_.Number, x => x.DefaultValue = "0");
                Day = Add(customer.Id, "Tarih", "TARIH", FieldTypes_.Date);
                Kind = Add(customer.Id, "Tür", "TUR", FieldTypes_.SelectList);
                City = Add(customer.Id, "Şehir", "SEHIR", FieldTypes_.Predefined, x => x.PredefinedPublicId = cities.PublicId);
                DealerField = Add(customer.Id, "Bayi", "BAYI", FieldTypes_.Lookup, x => x.LookupObjectId = dealer.Id);
                Active = Add(customer.Id, "Aktif", "AKTIF", FieldTypes_.Checkbox);
                Lines = Add(customer.Id, "Kalemler", "KALEMLER", FieldTypes_.Table);
                // A TableId of Lines.Id makes Product and Count columns of the Lines table. J7
                // expects the headers in this creation order, Ürün then Adet.
                Product = Add(customer.Id, "Ürün", "URUN", FieldTypes_.Text, x => x.TableId = Lines.Id);
                Count = Add(customer.Id, "Adet", "ADET", FieldTypes_.Number, x => x.TableId = Lines.Id);
                // The dealer's required name field. Its values on the two dealer records below are
                // the labels a lookup shows: J6 reads "Kuzey Bayi", and J11 passes "Güney" to find
                // South.
                var name = Add(dealer.Id, "Ad", "AD", FieldTypes_.Text, x => x.IsRequired = true);

                Corporate = context.FieldItems.Add(new FieldItem { FieldId = Kind.Id, PublicId = NewId(), Name = "Kurumsal", Order = 1 });
                Personal = context.FieldItems.Add(new FieldItem { FieldId = Kind.Id, PublicId = NewId(), Name = "Bireysel", Order = 2 });
                // Ankara is not kept in a field. J14 sends its label rather than an item id and
                // expects the update to be refused.
                context.PredefinedItems.Add(new PredefinedItem { PredefinedId = cities.Id, PublicId = NewId(), Name = "Ankara", Order = 1 });
                Izmir = context.PredefinedItems.Add(new PredefinedItem { PredefinedId = cities.Id, PublicId = NewId(), Name = "İzmir", Order = 2 });
                // The dealer records are saved before their values are added, since each
                // RecordValue needs the record's Id.
                var north = context.Records.Add(new Record { CustomObjectId = dealer.Id, PublicId = NewId(), CreatedAt = DateTime.Now, IsActive = true });
                var south = context.Records.Add(new Record { CustomObjectId = dealer.Id, PublicId = NewId(), CreatedAt = DateTime.Now, IsActive = true });
                context.SaveChanges();
                context.RecordValues.Add(new RecordValue { RecordId = north.Id, FieldId = name.Id, Value = "Kuzey Bayi" });
                context.RecordValues.Add(new RecordValue { RecordId = south.Id, FieldId = name.Id, Value = "Güney Bayi" });
                context.SaveChanges();
                North = north.PublicId;
                South = south.PublicId;
            }
        }

        /// <summary>
        /// Only the field types these tests use; each is cast to int for Field.FieldTypeId.
        /// </summary>
        protected enum FieldTypes_ { Text = 1, Number = 3, Checkbox = 4, Date = 10, SelectList = 12, Lookup = 13, Table = 19, Predefined = 20 }

        /// <summary>
        /// Pairs are read two at a time. A string key is used as it is, whether it is a formula
        /// name or a key matching no field such as "UNKNOWN"; any other key must be a Field, and
        /// its PublicId is used. For example, Values(id, Amount, "99") sets
        /// FieldsValues[Amount.PublicId] = "99". An odd count of arguments throws at i + 1, and a
        /// repeated key keeps the last value.
        /// </summary>
        protected RecordRequestParameters Values(string recordId, params object[] fieldsAndValues)
        {
            var prm = new RecordRequestParameters { CustomObjectId = Customer, RecordId = recordId };
            for (var i = 0; i < fieldsAndValues.Length; i += 2)
                prm.FieldsValues[fieldsAndValues[i] as string ?? ((Field)fieldsAndValues[i]).PublicId] = fieldsAndValues[i + 1];
            return prm;
        }

        /// <summary>
        /// Sends every customer field in one Record call under a fresh id and asserts IsOk. The
        /// values mix types on purpose: a decimal amount, a date string, an item public id, a
        /// dealer record id and a bool. The Lines value is a JSON array with one row whose
        /// RowRecord sets Product to "Vida" and Count to "5".
        /// </summary>
        protected string CreateCustomer(string title)
        {
            var id = NewId();
            Assert.IsTrue(Data<RecordResponse>(Api().Record(Values(id, Title, title, Amount, 1234.5m, Day, "2024-03-01",
                Kind, Corporate.PublicId, DealerField, North, Active, true,
                Lines, "[{\"RowRecord\":[{\"Key\":\"" + Product.PublicId + "\",\"Value\":\"Vida\"},{\"Key\":\"" + Count.PublicId + "\",\"Value\":\"5\"}]}]"))).IsOk);
            return id;
        }

        /// <summary>
        /// Reads the whole record again on each call. FirstOrDefault gives null when the record has
        /// no value entry for the field.
        /// </summary>
        protected FieldValueDto ValueOf(string recordId, Field field)
        {
            return Data<RecordDto>(Api().Record(Customer, recordId)).Values.FirstOrDefault(x => x.FieldPublicId == field.PublicId);
        }
    }

    [TestFixture]
    public class RecordApiTests : ObjectsFixture
    {
        /// <summary>
        /// A minimal uploaded file. InputStream builds a new MemoryStream on every read, so each
        /// reader starts at position zero.
        /// </summary>
        private class File_ : HttpPostedFileBase
        {
            private readonly byte[] _content;
            public File_(string name, byte[] content) { FileName = name; _content = content; }
            public override string FileName { get; }
            public override int ContentLength => _content.Length;
            public override Stream InputStream => new MemoryStream(_content);
        }

        [Test]
        public void J1_J2_Upload_stores_the_file_encrypted_and_GetDocument_gives_it_back()
        {
            var content = Encoding.UTF8.GetBytes("merhaba dünya");
            var response = Data<Response>(Api().Upload(new File_("belge.txt", content), Customer));
            Assert.IsTrue(response.IsOk);
            // Result's runtime type is inspected by reflection, and the properties documentId and
            // extention are looked up by these exact names.
            var documentId = (string)response.Result.GetType().GetProperty("documentId").GetValue(response.Result);
            Assert.AreEqual(".txt", response.Result.GetType().GetProperty("extention").GetValue(response.Result));

            // The bytes at the stored Document.Path must differ from the uploaded text, which
            // shows the file was not written as plain content.
            using (var context = Context())
                CollectionAssert.AreNotEqual(content, File.ReadAllBytes(context.Documents.Single(x => x.PublicId == documentId).Path));

            var file = (FileStreamResult)Api().GetDocument(documentId).Result;
            Assert.AreEqual("belge.txt", file.FileDownloadName);
            // The returned stream is cast to MemoryStream, and its bytes must equal the original
            // upload.
            CollectionAssert.AreEqual(content, ((MemoryStream)file.FileStream).ToArray());

            // A null file gives status 400, and a well-formed id with no document gives 404.
            Assert.AreEqual(400, StatusOf(Api().Upload(null)));
            Assert.AreEqual(404, StatusOf(Api().GetDocument(NewId()).Result));
        }

        [Test]
        public void J6_Record_and_RecordByUniqueField_read_a_record_with_typed_values_and_item_labels()
        {
            var id = CreateCustomer("Acme");
            var record = Data<RecordDto>(Api().Record(Customer, id));
            Assert.AreEqual("Acme", record.Name);
            // Values come back typed: the amount as a decimal, the date as a DateTime, and for a
            // select list the label as Value with the item's public id in SelectedItemPublicIds.
            Assert.AreEqual(1234.5m, ValueOf(id, Amount).Value);
            Assert.AreEqual(new DateTime(2024, 3, 1), ValueOf(id, Day).Value);
            Assert.AreEqual("Kurumsal", ValueOf(id, Kind).Value);
            Assert.AreEqual(Corporate.PublicId, ValueOf(id, Kind).SelectedItemPublicIds);
            Assert.AreEqual("Kuzey Bayi", ValueOf(id, DealerField).Value);

            Assert.AreEqual(id, Data<RecordDto>(Api().RecordByUniqueField(Customer, Title.PublicId, "Acme")).PublicId);
            // A well-formed id that matches no record gives a JsonResult with null Data, while a
            // malformed id such as "12" gives status 400.
            Assert.IsNull(((JsonResult)Api().Record(Customer, NewId())).Data);
            Assert.AreEqual(400, StatusOf(Api().Record(Customer, "12")));
        }

        [Test]
        public void J7_TableRecord_gives_the_rows_of_a_table_field()
        {
            var id = CreateCustomer("Tablo");
            var table = Data<CustomTableResponse>(Api().TableRecord(Lines.PublicId, Customer, id));
            CollectionAssert.AreEqual(new[] { "Ürün", "Adet" }, table.Headers.Select(x => x.Value).ToList());
            Assert.AreEqual("Vida", table.Rows.Single().RowRecord.Single(x => x.Key == Product.PublicId).Value);
        }

        [Test]
        public void J8_FileInfo_gives_the_field_s_own_value()
        {
            Assert.AreEqual("0", Data<FieldValueDto>(Api().FileInfo(Customer, Amount.PublicId)).Value);
        }

        [Test]
        public void J9_Record_creates_a_new_record_and_updates_an_existing_one()
        {
            var id = CreateCustomer("Upsert");
            // Record with an existing id changes only the fields it is given: Amount becomes 99
            // and Title stays "Upsert".
            Assert.IsTrue(Data<RecordResponse>(Api().Record(Values(id, Amount, "99"))).IsOk);
            Assert.AreEqual(99m, ValueOf(id, Amount).Value);
            Assert.AreEqual("Upsert", ValueOf(id, Title).Value);

            // A key that matches no field of the object gives status 400 rather than an error
            // list.
            Assert.AreEqual(400, StatusOf(Api().Record(Values(id, "UNKNOWN", "1"))));
        }

        [Test]
        public void J9_A_new_record_needs_its_required_unique_and_well_typed_values()
        {
            CreateCustomer("Tekil");
            // Repeating an existing title gives exactly one error, value_not_unique.
            var errors = Data<RecordResponse>(Api().Record(Values(NewId(), Title, "Tekil"))).Errors;
            Assert.AreEqual("value_not_unique", errors.Single().Message);

            // A new record without Title gives one value_required error, and that error names
            // Title's public id.
            errors = Data<RecordResponse>(Api().Record(Values(NewId(), Amount, "5"))).Errors;
            Assert.AreEqual(Title.PublicId, errors.Single().FieldPublicId);
            Assert.AreEqual("value_required", errors.Single().Message);

            // Three bad values fail together: an item id that does not belong to Kind, a lookup
            // whose second '|'-separated id matches no record, and the unparseable date "dün". The
            // valid title adds no error, and AreEquivalent ignores the order of the errors.
            errors = Data<RecordResponse>(Api().Record(Values(NewId(), Title, "Yeni", Kind, NewId(), DealerField, North + "|" + NewId(), Day, "dün"))).Errors;
            CollectionAssert.AreEquivalent(new[] { Kind.PublicId, DealerField.PublicId, Day.PublicId }, errors.Select(x => x.FieldPublicId).ToList());
        }

        [Test]
        public void J10_UpdateRecord_changes_the_values_given_and_refuses_a_malformed_one()
        {
            var id = CreateCustomer("Güncel");
            // A comma decimal, "10,5", is accepted and stored as 10.5.
            Assert.IsTrue(Data<RecordResponse>(Api().UpdateRecord(Values(id, Amount, "10,5"))).IsOk);
            Assert.AreEqual(10.5m, ValueOf(id, Amount).Value);

            var response = Data<RecordResponse>(Api().UpdateRecord(Values(id, Amount, "abc")));
            Assert.AreEqual("value_not_valid", response.Errors.Single().Message);
            // An unknown record id is reported through Message as record_not_found, not through
            // the Errors list.
            Assert.AreEqual("record_not_found", Data<RecordResponse>(Api().UpdateRecord(Values(NewId(), Amount, "1"))).Message);
        }

        [Test]
        public void J11_RecordFromExcel_turns_labels_into_keys()
        {
            var id = NewId();
            // Labels are sent instead of ids: the select item name, the predefined item name, and
            // the dealer name "Güney" for the record whose name is "Güney Bayi". The assertions
            // check that the ids of Personal, Izmir and South were stored.
            var response = Data<RecordResponse>(Api().RecordFromExcel(Values(id, Title, "Excel", Kind, "Bireysel", City, "İzmir", DealerField, "Güney")));
            Assert.IsTrue(response.IsOk);
            Assert.AreEqual(Personal.PublicId, ValueOf(id, Kind).SelectedItemPublicIds);
            Assert.AreEqual(Izmir.PublicId, ValueOf(id, City).SelectedItemPublicIds);
            Assert.AreEqual(South, ValueOf(id, DealerField).SelectedItemPublicIds);
        }

        [Test]
        public void J12_ValidateRecord_checks_values_by_formula_name_without_saving()
        {
            CreateCustomer("Geçerli");
            // Keys here are formula names, not public ids, and the select and lookup values are
            // labels.
            var prm = new RecordRequestParameters { CustomObjectId = Customer, FieldsValues = { { "UNVAN", "Yepyeni" }, { "TUR", "Kurumsal" }, { "BAYI", "Kuzey Bayi" } } };
            Assert.IsTrue(Data<RecordResponse>(Api().ValidateRecord(prm)).IsOk);
            // Validation does not save anything: the record that validated fine cannot be found by
            // its unique title.
            Assert.IsNull(((JsonResult)Api().RecordByUniqueField(Customer, Title.PublicId, "Yepyeni")).Data);

            prm.FieldsValues["UNVAN"] = "Geçerli";
            // The same FieldsValues is reused. First the title is changed to one CreateCustomer
            // saved, then it is removed, giving value_not_unique and then value_required.
            Assert.AreEqual("value_not_unique", Data<RecordResponse>(Api().ValidateRecord(prm)).Errors.Single().Message);
            prm.FieldsValues.Remove("UNVAN");
            Assert.AreEqual("value_required", Data<RecordResponse>(Api().ValidateRecord(prm)).Errors.Single().Message);
        }

        [Test]
        public void J13_DeleteRecord_deletes_once()
        {
            var id = CreateCustomer("Silinecek");
            Assert.IsTrue(Data<bool>(Api().DeleteRecord(Customer, id)));
            // The second delete of the same record returns false instead of failing, and an empty
            // record id gives status 400.
            Assert.IsFalse(Data<bool>(Api().DeleteRecord(Customer, id)));
            Assert.AreEqual(400, StatusOf(Api().DeleteRecord(Customer, "")));
        }

        [Test]
        public void J14_UpdateFieldValue_sets_one_field()
        {
            var id = CreateCustomer("Tek alan");
            // The value is the item's public id, and reading the record back shows its label
            // "İzmir".
            Assert.IsTrue(Data<bool>(Api().UpdateFieldValue(Customer, id, City.PublicId, Izmir.PublicId)));
            Assert.AreEqual("İzmir", ValueOf(id, City).Value);
            // A label instead of an item id is refused, and the call returns false.
            Assert.IsFalse(Data<bool>(Api().UpdateFieldValue(Customer, id, City.PublicId, "Ankara")));
        }
    }
}
