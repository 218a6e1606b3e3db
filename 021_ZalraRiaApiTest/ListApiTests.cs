/*
 * Tests the listing, filtering and lookup actions on the customer and dealer objects that
 * ObjectsFixture provides. CreateLists records three customers through the API. It then writes
 * straight to the database a default list that shows the title field and orders by amount, and a
 * relation from the dealer object to its customers through the dealer field, using that list. It
 * also adds a dependency that puts the Corporate item under the Izmir item. Each test checks the
 * API's answers against this data.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Zalbeno.Common.Models;
using zalraria.api.contract;
using zalraria.business.contract.Dto;
using zalraria.business.Entities;

namespace ZalraRia.Api.Test
{
    // Three customers (Acme 300 at the north dealer, Beta 100 at the south one, Gamma 200 at the north one), a list of
    // them ordered by amount and a relation from a dealer to its customers.
    [TestFixture]
    public class ListApiTests : ObjectsFixture
    {
        private string _list, _relation;

        [OneTimeSetUp]
        public void CreateLists()
        {
            // Each tuple gives the title, the amount and the dealer record of one customer.
            foreach (var customer in new[] { ("Acme", 300, North), ("Beta", 100, South), ("Gamma", 200, North) })
                Api().Record(Values(NewId(), Title, customer.Item1, Amount, customer.Item2, DealerField, customer.Item3));

            using (var context = Context())
            {
                var customerId = context.CustomObjects.Single(x => x.PublicId == Customer).Id;
                // The list is saved before its field row so that list.Id is set. It sorts
                // ascending by amount, which gives the order Beta, Gamma, Acme.
                var list = context.ViewFilters.Add(new ViewFilter { CustomObjectId = customerId, PublicId = NewId(), Name = "Müşteriler", OrderingFieldPublicId = Amount.PublicId, IsAscending = true, IsDefaultFilter = true, IsActive = true });
                context.SaveChanges();
                context.ViewFilterFields.Add(new ViewFilterField { ViewFilterId = list.Id, FieldId = Title.Id, Order = 1 });
                // The relation lives on the dealer object, names the customer object as the one
                // looked up, follows DealerField and borrows the list for ordering.
                var relation = context.LookupRelations.Add(new LookupRelation { CustomObjectId = context.CustomObjects.Single(x => x.PublicId == Dealer).Id, PublicId = NewId(), LookupObjectId = customerId, FieldPublicId = DealerField.PublicId, ViewFilterPublicId = list.PublicId, IsActive = true });
                // Makes the Corporate item depend on the Izmir item, which J24's DependencyItems
                // check relies on.
                context.FieldItems.Find(Corporate.Id).ControllingItemPublicId = Izmir.PublicId;
                context.SaveChanges();
                _list = list.PublicId;
                _relation = relation.PublicId;
            }
        }

        /// <summary>
        /// Reads the Name of each record on the returned page, in the order the page gives them.
        /// </summary>
        private static List<string> Names(System.Web.Mvc.ActionResult result) => Data<PagedDto<RecordDto>>(result).Items.Select(x => x.Name).ToList();

        /// <summary>
        /// Posts the criteria and their expression against the list, and returns the id of the
        /// filter made from them, or an empty string when the request is refused. The tests pass
        /// that id to Records in place of a list.
        /// </summary>
        private string AdHoc(string expression, params Criteria[] criterias)
        {
            return Data<string>(Api().RecordsByField(new RecordSearchRequestParameters
            {
                CustomObjectPublicId = Customer, ViewFilterPublicId = _list, Criterias = criterias.ToList(), CriteriaExpression = expression
            }));
        }

        [Test]
        public void J3_Records_are_ordered_paged_from_the_first_page_and_searched()
        {
            // With page size 2 over the ascending list, page 1 holds Beta (100) and Gamma (200)
            // and page 2 holds Acme (300). Setting isAsc to false turns the order to 300, 200,
            // 100.
            CollectionAssert.AreEqual(new[] { "Beta", "Gamma" }, Names(Api().Records(Customer, _list, Amount.PublicId, 2, 1, true)));
            CollectionAssert.AreEqual(new[] { "Acme" }, Names(Api().Records(Customer, _list, Amount.PublicId, 2, 2, true)));
            CollectionAssert.AreEqual(new[] { "Acme", "Gamma", "Beta" }, Names(Api().Records(Customer, _list, Amount.PublicId, isAsc: false)));
            // The search "gam" matches Gamma regardless of case, and an unknown object id gets
            // 400.
            CollectionAssert.AreEqual(new[] { "Gamma" }, Names(Api().Records(Customer, _list, null, q: "gam")));
            CollectionAssert.AreEqual(new[] { "Acme", "Gamma", "Beta" }, Names(Api().RecordsWithFormulaName("musteri")));
            Assert.AreEqual(400, StatusOf(Api().Records(NewId(), _list, null)));
        }

        [Test]
        public void J4_An_ad_hoc_filter_joins_its_criteria_as_its_expression_says_and_keeps_its_list_s_ordering()
        {
            // Criterion 1 keeps Acme and Gamma, criterion 2 keeps Beta (so equals ignores case),
            // and criterion 3 keeps Gamma.
            var over150 = new Criteria { Number = 1, FieldPublicId = Amount.PublicId, OperatorPublicId = "greaterThan", Value = "150" };
            var beta = new Criteria { Number = 2, FieldPublicId = Title.PublicId, OperatorPublicId = "equals", Value = "beta" };
            var startsG = new Criteria { Number = 3, FieldPublicId = Title.PublicId, OperatorPublicId = "startsWith", Value = "G" };

            // AND binds tighter than OR: 2 OR (1 AND 3) gives Beta and Gamma, while (2 OR 1) AND 3
            // leaves only Gamma. An empty expression with a single criterion applies just that
            // criterion.
            CollectionAssert.AreEqual(new[] { "Gamma", "Beta" }, Names(Api().Records(Customer, AdHoc("2 OR 1 AND 3", over150, beta, startsG), null)));
            CollectionAssert.AreEqual(new[] { "Gamma" }, Names(Api().Records(Customer, AdHoc("(2 OR 1) AND 3", over150, beta, startsG), null)));
            CollectionAssert.AreEqual(new[] { "Acme", "Gamma" }, Names(Api().Records(Customer, AdHoc("", over150), null)));
            // isNotEmpty needs no Value and matches all three customers. AreEquivalent ignores
            // their order.
            var hasAmount = new Criteria { Number = 1, FieldPublicId = Amount.PublicId, OperatorPublicId = "isNotEmpty" };
            CollectionAssert.AreEquivalent(new[] { "Acme", "Gamma", "Beta" }, Names(Api().Records(Customer, AdHoc("", hasAmount), null)));

            // No criteria, or an expression such as "1; DROP", give an empty string instead of a
            // filter id.
            Assert.AreEqual("", AdHoc(""));
            Assert.AreEqual("", AdHoc("1; DROP", over150));
        }

        [Test]
        public void J5_RelationRecords_lists_a_dealer_s_customers_as_the_relation_s_list_orders_them()
        {
            // North's customers come out as Gamma (200) before Acme (300), following the
            // relation's list order. South has only Beta.
            CollectionAssert.AreEqual(new[] { "Gamma", "Acme" }, Names(Api().RelationRecords(_relation, North)));
            CollectionAssert.AreEqual(new[] { "Beta" }, Names(Api().RelationRecords(_relation, South)));
        }

        [Test]
        public void J23_Schema_metadata_lists()
        {
            // This local function shadows the inherited Values helper inside this test and reads
            // the display value of each item.
            List<string> Values(System.Web.Mvc.ActionResult result) => Data<PagedKeyValue>(result).Items.Select(x => x.Value).ToList();

            CollectionAssert.AreEqual(new[] { "Bayi", "Müşteri" }, Values(Api().CustomObjects()));
            CollectionAssert.Contains(Values(Api().Fields(Customer, q: "tut")), "Tutar");
            CollectionAssert.AreEqual(new[] { "Bayi" }, Values(Api().FieldsByType(Customer, "Lookup")));
            CollectionAssert.AreEqual(new[] { "TUR" }, Values(Api().FieldFormulasByType(Customer, "Dropdown")));
            CollectionAssert.AreEqual(new[] { "Adet", "Ürün" }, Values(Api().TableFields(Customer, Lines.PublicId)));
            CollectionAssert.AreEqual(new[] { "ADET", "URUN" }, Values(Api().TableFieldFormulas(Customer, Lines.PublicId)));
            // FieldFormulas pages its eight formulas by three, so the third page holds the last
            // two.
            Assert.AreEqual(8, Data<PagedKeyValue>(Api().FieldFormulas(Customer, 3, 3)).TotalItemCount);
            Assert.AreEqual(2, Values(Api().FieldFormulas(Customer, 3, 3)).Count);
            CollectionAssert.AreEqual(new[] { "Müşteriler" }, Values(Api().ViewFilters(Customer)));
            Assert.IsEmpty(Values(Api().SystemViewFilters(Customer)));
            // The list shows only the title field added in CreateLists. A malformed list id gives
            // a null result instead of 400.
            CollectionAssert.AreEqual(new[] { "Ünvan" }, Values(Api().FilterFields(Customer, _list)));
            CollectionAssert.AreEqual(new[] { "UNVAN" }, Values(Api().FilterFieldFormulas(Customer, _list)));
            Assert.IsNull(Api().FilterFields(Customer, "12"));
        }

        [Test]
        public void J24_Pick_list_values()
        {
            List<string> Keys(System.Web.Mvc.ActionResult result) => Data<PagedKeyValue>(result).Items.Select(x => x.Key).ToList();

            // The keys are the item public ids, with Personal before Corporate. The Active field
            // offers True and False as keys.
            CollectionAssert.AreEqual(new[] { Personal.PublicId, Corporate.PublicId }, Keys(Api().FieldItems(Kind.PublicId)));
            CollectionAssert.AreEqual(new[] { "True", "False" }, Keys(Api().FieldItems(Active.PublicId)));
            CollectionAssert.AreEqual(new[] { Izmir.PublicId }, Keys(Api().PredifinedItems(City.PredefinedPublicId, q: "zm")));
            // Only Corporate is controlled by Izmir, so it alone is returned. An unknown
            // controlling id gives an empty list.
            CollectionAssert.AreEqual(new[] { Corporate.PublicId }, Keys(Api().DependencyItems(Kind.PublicId, Customer, Izmir.PublicId)));
            Assert.IsEmpty(Keys(Api().DependencyItems(Kind.PublicId, Customer, NewId())));
            // The search "kuz" finds the north dealer, whose display name the key-by-value call
            // then maps back to its key. An unmatched name gives a KeyValue with a null Key, and a
            // malformed record id gets 400.
            CollectionAssert.AreEqual(new[] { North }, Keys(Api().LookupFieldValues(Customer, DealerField.PublicId, NewId(), null, q: "kuz")));
            Assert.AreEqual(North, Data<KeyValue>(Api().GetLookupFieldKeyByValue(Customer, Dealer, "Kuzey Bayi")).Key);
            Assert.IsNull(Data<KeyValue>(Api().GetLookupFieldKeyByValue(Customer, Dealer, "Yok")).Key);
            Assert.AreEqual(400, StatusOf(Api().LookupFieldValues(Customer, DealerField.PublicId, "12", null)));
        }
    }
}
